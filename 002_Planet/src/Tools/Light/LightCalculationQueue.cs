/*
 * Holds the cells waiting for light propagation around an origin set by Init, ordered so that
 * brighter entries are handed out first. Each entry in the caller-supplied array packs the cell's
 * offset from the origin, plus 32 per axis, into the low three bytes and its light into the top
 * byte. Callers run Init and Add the seed cells, then loop on Next, read the current cell through
 * GetX, GetY, GetZ and GetLight, and Add neighbours as they go.
 */
namespace Planet.Tools.Light
{
    class LightCalculationQueue
    {
        #region Queue fields
        /// <summary>
        /// Holds the best light queued for each position id since the last Init, or -1 for a cell
        /// never added. Contains relies on it, so cells that were already processed still count as
        /// queued.
        /// </summary>
        private readonly int[] _valuesByPosition = new int[LightQueueUtils.QueueSize];
        private readonly int[] _lightUpdateQueue;
        private int _size;
        #endregion

        private int _x;
        private int _y;
        private int _z;
        private int _index;

        public LightCalculationQueue(int[] queue)
        {
            _lightUpdateQueue = queue;
        }

        public void Init(int x, int y, int z)
        {
            // Starting the cursor at -1 makes the first Next land on slot 0.
            _index = -1;
            _x = x;
            _y = y;
            _z = z;
            _size = 0;

            ClearQueueArray();
        }

        public void Add(int x, int y, int z, int light)
        {
            int id = LightQueueUtils.GetId(x - _x, y - _y, z - _z);

            // Cells outside the LightQueueUtils radius, and cells that arrive when the array is
            // full, are silently dropped.
            if (_size >= _lightUpdateQueue.Length || id < 0 || id >= _valuesByPosition.Length)
            {
                return;
            }

            int index = 0;
            // Example: offset (1, -2, 0) packs to 33 + (30 << 8) + (32 << 16) = 2104865, and a
            // light of 5 then adds 5 << 24.
            int key = ((x - _x) + 32) + (((y - _y) + 32) << 8) + (((z - _z) + 32) << 16);

            // A cell that is already queued is updated only by a brighter light. Its slot is found
            // by scanning for the matching low 24 bits, and if that slot is at or behind the
            // cursor, the cursor moves back so that Next returns the cell again.
            if (_valuesByPosition[id] > -1)
            {
                if (_valuesByPosition[id] >= light)
                    return;

                for(; index < _size && ((_lightUpdateQueue[index] & 0xffffff) != key);  index++)
                {
                }
                if (_index >= index)
                {
                    _index = index - 1;
                }
            }
            else
            {
                index = _size++;
            }

            _lightUpdateQueue[index] = key | (light << 24);

            // Insertion step: the entry moves forward while it is brighter than the one before it.
            // Equal lights keep their arrival order, and the movement stops at the slot just after
            // the cursor.
            while (index > _index + 1 && GetLight(index) > GetLight(index - 1))
            {
                var temp = _lightUpdateQueue[index - 1];
                _lightUpdateQueue[index - 1] = _lightUpdateQueue[index];
                _lightUpdateQueue[index] = temp;
                index--;
            }

            _valuesByPosition[id] = light;
        }

        private void ClearQueueArray()
        {
            for (int i = 0; i < _valuesByPosition.Length; i++)
            {
                _valuesByPosition[i] = -1;
            }
        }

        public int GetX()
        {
            return (_lightUpdateQueue[_index] & 255) - 32 + _x;
        }

        public int GetY()
        {
            return ((_lightUpdateQueue[_index] >> 8) & 255) - 32 + _y;
        }

        public int GetZ()
        {
            return ((_lightUpdateQueue[_index] >> 16) & 255) - 32 + _z;
        }

        public int GetLight()
        {
            return _lightUpdateQueue[_index] >> 24;
        }

        private int GetZ(int index)
        {
            return ((_lightUpdateQueue[index] >> 16) & 255) - 32 + _z;
        }

        private int GetY(int index)
        {
            return ((_lightUpdateQueue[index] >> 8) & 255) - 32 + _y;
        }

        private int GetX(int index)
        {
            return (_lightUpdateQueue[index] & 255) - 32 + _x;
        }

        private int GetLight(int index)
        {
            return _lightUpdateQueue[index] >> 24;
        }

        public bool Next()
        {
            var res = _index + 1 < _size;

            if(res)
            {
                _index++;
            }

            return res;
        }

        public bool HasNext()
        {
            return _index + 1 < _size;
        }

        public bool Contains(int x, int y, int z)
        {
            int id = LightQueueUtils.GetId(x - _x, y - _y, z - _z);
            return id >= 0 && id < _valuesByPosition.Length && _valuesByPosition[id] > -1;
        }
    }
}
