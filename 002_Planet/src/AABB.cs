/*
 * Axis-aligned 3D boxes used to place entities, test overlap and rays, and clip a proposed move of
 * another box against this one, one axis at a time. Methods that return a derived box (Copy,
 * AddCoord, Expand, Contract, GetOffsetBoundingBox) take it from the static shared AABBPool
 * instead of allocating. SetBounds, TranslateEntityBB and Offset change this box in place and
 * return it for chaining. A pooled box can be handed out again with new bounds after the pool is
 * cleaned, so callers should not hold one past that point.
 */
using UnityEngine;

public class AABB
{
    /// <summary>
    /// Passed as the pool's second argument: each trim removes at most this many entries, and never
    /// goes below the pool's peak use.
    /// </summary>
    private const int MaxPoolSize = 2000;
    /// <summary>
    /// Passed as the pool's first argument: the pool trims its list once every MaxCleanCount + 1
    /// calls to CleanPool, so every 301st call here.
    /// </summary>
    private const int MaxCleanCount = 300;
    /// <summary>
    /// Tolerance in the offset methods: a face within this of another counts as touching, and
    /// smaller gaps snap to exactly 0.
    /// </summary>
    private const float Epsilon = 0.0001f;

    /// <summary>
    /// One pool shared by every AABB; a box it returns stays valid only until a later CleanPool
    /// lets GetAABB reuse it.
    /// </summary>
    public static readonly AABBPool AABBPool = new AABBPool(MaxCleanCount, MaxPoolSize);
    public float MinX { get; set; }
    public float MinY { get; set; }
    public float MinZ { get; set; }
    public float MaxX { get; set; }
    public float MaxY { get; set; }
    public float MaxZ { get; set; }

    /// <summary>
    /// Allocates directly. A box created by an outside call is not in the pool's list, so GetAABB
    /// never overwrites it.
    /// </summary>
    public static AABB NewBoundingBox(float minX, float minY, float minZ, float maxX, float maxY, float maxZ)
    {
        return new AABB(minX, minY, minZ, maxX, maxY, maxZ);
    }

    private AABB(float minX, float minY, float minZ, float maxX, float maxY, float maxZ)
    {
        MinX = minX;
        MinY = minY;
        MinZ = minZ;
        MaxX = maxX;
        MaxY = maxY;
        MaxZ = maxZ;
    }

    /// <summary>
    /// Returns a pooled box with the same bounds. Changing the copy leaves this box untouched.
    /// </summary>
    public AABB Copy()
    {
        return AABBPool.GetAABB(MinX, MinY, MinZ, MaxX, MaxY, MaxZ);
    }

    public AABB SetBounds(float minX, float minY, float minZ, float maxX, float maxY, float maxZ)
    {
        MinX = minX;
        MinY = minY;
        MinZ = minZ;
        MaxX = maxX;
        MaxY = maxY;
        MaxZ = maxZ;
        return this;
    }

    public void SetBounds(AABB boundingBox)
    {
        MinX = boundingBox.MinX;
        MinY = boundingBox.MinY;
        MinZ = boundingBox.MinZ;
        MaxX = boundingBox.MaxX;
        MaxY = boundingBox.MaxY;
        MaxZ = boundingBox.MaxZ;
    }

    /// <summary>
    /// Moves the box so that (x, z) is the centre of its base and y is its bottom, keeping its
    /// size. For example, a 0.6 x 1.8 x 0.6 box placed at (10, 64, 5) becomes X 9.7..10.3, Y
    /// 64..65.8, Z 4.7..5.3.
    /// </summary>
    public AABB TranslateEntityBB(float x, float y, float z)
    {
        float deltaX = (MaxX - MinX) * 0.5f;
        float deltaY = MaxY - MinY;
        float deltaZ = (MaxZ - MinZ) * 0.5f;

        MinX = x - deltaX;
        MaxX = x + deltaX;
        MinY = y;
        MaxY = y + deltaY;
        MinZ = z - deltaZ;
        MaxZ = z + deltaZ;
        return this;
    }

    public AABB TranslateEntityBB(Vector3 translatePos)
    {
        return TranslateEntityBB(translatePos.x, translatePos.y, translatePos.z);
    }

    public Vector3 Center
    {
        get { return new Vector3((MaxX + MinX) * 0.5f, (MaxY + MinY) * 0.5f, (MaxZ + MinZ) * 0.5f); }
    }

    /// <summary>
    /// Grows only the side a move points to, giving the volume the move sweeps. With X 0..1, x = -2
    /// gives -2..1 and x = 2 gives 0..3, while a zero component leaves that axis as is. The result
    /// is pooled and this box is unchanged.
    /// </summary>
    public AABB AddCoord(float x, float y, float z)
    {
        float minX = MinX;
        float minY = MinY;
        float minZ = MinZ;
        float maxX = MaxX;
        float maxY = MaxY;
        float maxZ = MaxZ;
        if (x < 0f)
        {
            minX += x;
        }

        if (x > 0f)
        {
            maxX += x;
        }

        if (y < 0f)
        {
            minY += y;
        }

        if (y > 0f)
        {
            maxY += y;
        }

        if (z < 0f)
        {
            minZ += z;
        }

        if (z > 0f)
        {
            maxZ += z;
        }

        return AABBPool.GetAABB(minX, minY, minZ, maxX, maxY, maxZ);
    }

    /// <summary>
    /// Pads every face outward, so each axis grows by twice the value; the result is pooled.
    /// </summary>
    public AABB Expand(float x, float y, float z)
    {
        float minX = MinX - x;
        float minY = MinY - y;
        float minZ = MinZ - z;
        float maxX = MaxX + x;
        float maxY = MaxY + y;
        float maxZ = MaxZ + z;
        return AABBPool.GetAABB(minX, minY, minZ, maxX, maxY, maxZ);
    }

    /// <summary>
    /// Uses strict comparisons, so boxes that only share a face, such as X 0..1 and 1..2, do not
    /// intersect.
    /// </summary>
    public bool IntersectWith(AABB aabb)
    {
        return aabb.MaxX > MinX &&
               aabb.MinX < MaxX &&
               aabb.MaxY > MinY &&
               aabb.MinY < MaxY &&
               aabb.MaxZ > MinZ &&
               aabb.MinZ < MaxZ;
    }

    /// <summary>
    /// Mean of the three extents; sizes 1, 2 and 3 give 2.
    /// </summary>
    public float GetAverageEdgeLength()
    {
        float sizeX = MaxX - MinX;
        float sizeY = MaxY - MinY;
        float sizeZ = MaxZ - MinZ;
        return (sizeX + sizeY + sizeZ) / 3f;
    }

    public AABB Offset(float x, float y, float z)
    {
        MinX += x;
        MinY += y;
        MinZ += z;
        MaxX += x;
        MaxY += y;
        MaxZ += z;
        return this;
    }

    public AABB Offset(Vector3 offset)
    {
        MinX += offset.x;
        MinY += offset.y;
        MinZ += offset.z;
        MaxX += offset.x;
        MaxY += offset.y;
        MaxZ += offset.z;
        return this;
    }

    /// <summary>
    /// Moves every face inward, so X 0..1 contracted by 0.25 gives 0.25..0.75; the result is
    /// pooled.
    /// </summary>
    public AABB Contract(float x, float y, float z)
    {
        float minX = MinX + x;
        float minY = MinY + y;
        float minZ = MinZ + z;
        float maxX = MaxX - x;
        float maxY = MaxY - y;
        float maxZ = MaxZ - z;
        return AABBPool.GetAABB(minX, minY, minZ, maxX, maxY, maxZ);
    }

    /// <summary>
    /// Strict test, so a point lying on a face counts as outside, unlike the inclusive IsVecIn
    /// helpers below.
    /// </summary>
    public bool IsVec3Inside(Vector3 vec)
    {
        return vec.x > MinX && vec.x < MaxX && vec.y > MinY && vec.y < MaxY && vec.z > MinZ && vec.z < MaxZ;
    }

    public AABB GetOffsetBoundingBox(float x, float y, float z)
    {
        return AABBPool.GetAABB(MinX + x, MinY + y, MinZ + z, MaxX + x, MaxY + y, MaxZ + z);
    }

    /// <summary>
    /// Returns how much of a proposed X move of boundingBox fits before it touches this box. It
    /// acts only when the boxes overlap in Y and Z; otherwise offset comes back unchanged. For
    /// example, MinX 5, boundingBox.MaxX 4.5 and offset 1 give 0.5. The -X case mirrors this
    /// against MaxX.
    /// </summary>
    public float CalculateXOffset(AABB boundingBox, float offset)
    {
        if (boundingBox.MaxY > MinY && boundingBox.MinY < MaxY && boundingBox.MaxZ > MinZ && boundingBox.MinZ < MaxZ)
        {
            float distance;

            if (offset > 0f)
            {
                // Only a box lying wholly before the face, or touching it within Epsilon, is
                // limited; one already overlapping in X is not clipped.
                if (boundingBox.MaxX < MinX || MathU.Approximately(boundingBox.MaxX - MinX, 0f, Epsilon))
                {
                    distance = MinX - boundingBox.MaxX;

                    if (distance < offset)
                    {
                        offset = MathU.Abs(distance) < Epsilon ? 0 : distance;
                    }
                }
            }

            if (offset < 0f)
            {
                if (boundingBox.MinX > MaxX || MathU.Approximately(boundingBox.MinX - MaxX, 0f, Epsilon))
                {
                    distance = MaxX - boundingBox.MinX;

                    if (distance > offset)
                    {
                        offset = MathU.Abs(distance) < Epsilon ? 0 : distance;
                    }
                }
            }
        }

        return offset;
    }

    /// <summary>
    /// Same clipping as CalculateXOffset, along Y, and it needs overlap in X and Z.
    /// </summary>
    public float CalculateYOffset(AABB boundingBox, float offset)
    {
        if (boundingBox.MaxX > MinX && boundingBox.MinX < MaxX && boundingBox.MaxZ > MinZ && boundingBox.MinZ < MaxZ)
        {
            float distance;

            if (offset > 0f)
            {
                if (boundingBox.MaxY < MinY || MathU.Approximately(boundingBox.MaxY - MinY, 0f, Epsilon))
                {
                    distance = MinY - boundingBox.MaxY;

                    if (distance < offset)
                    {
                        offset = MathU.Abs(distance) < Epsilon ? 0 : distance;
                    }
                }
            }

            if (offset < 0f)
            {
                if (boundingBox.MinY > MaxY || MathU.Approximately(boundingBox.MinY - MaxY, 0f, Epsilon))
                {
                    distance = MaxY - boundingBox.MinY;

                    if (distance > offset)
                    {
                        offset = MathU.Abs(distance) < Epsilon ? 0 : distance;
                    }
                }
            }
        }

        // Applied whether or not the boxes overlap in X and Z: an upward move is capped so
        // boundingBox's bottom rises no higher than this box's top. For example, MaxY 3, MinY 2.4
        // and offset 1 give 0.6. The cap is skipped once that bottom is at or above MaxY.
        float maxUpOffset = MaxY - boundingBox.MinY;
        if (maxUpOffset > 0 && offset > maxUpOffset)
        {
            offset = maxUpOffset;
        }

        return offset;
    }

    /// <summary>
    /// Same clipping along Z, and it needs overlap in X and Y.
    /// </summary>
    public float CalculateZOffset(AABB boundingBox, float offset)
    {
        if (boundingBox.MaxX > MinX && boundingBox.MinX < MaxX && boundingBox.MaxY > MinY && boundingBox.MinY < MaxY)
        {
            float distance;
            if (offset > 0f)
            {
                if (boundingBox.MaxZ < MinZ || MathU.Approximately(boundingBox.MaxZ - MinZ, 0f, Epsilon))
                {
                    distance = MinZ - boundingBox.MaxZ;

                    if (distance < offset)
                    {
                        offset = MathU.Abs(distance) < Epsilon ? 0 : distance;
                    }
                }
            }

            if (offset < 0f)
            {
                if (boundingBox.MinZ > MaxZ || MathU.Approximately(boundingBox.MinZ - MaxZ, 0f, Epsilon))
                {
                    distance = MaxZ - boundingBox.MinZ;

                    if (distance > offset)
                    {
                        offset = MathU.Abs(distance) < Epsilon ? 0 : distance;
                    }
                }
            }
        }
        return offset;
    }

    /// <summary>
    /// Slab test: per axis, it computes the ray parameters where the ray meets the two faces,
    /// swapping them when the direction is not positive so the first value is the entry. It returns
    /// false as soon as two axis intervals are disjoint.
    /// </summary>
    public bool IntersectWithRay(Ray ray)
    {
        float xa = MinX;
        float ya = MinY;
        float za = MinZ;
        float xb = MaxX;
        float yb = MaxY;
        float zb = MaxZ;
        float ra = 0f;
        float rb = 0f;
        float sa = 0f;
        float sb = 0f;
        float ta = 0f;
        float tb = 0f;

        if (ray.direction.x > 0f)
        {
            ra = (xa - ray.origin.x) / ray.direction.x;
            rb = (xb - ray.origin.x) / ray.direction.x;
        }
        else
        {
            ra = (xb - ray.origin.x) / ray.direction.x;
            rb = (xa - ray.origin.x) / ray.direction.x;
        }

        if (ray.direction.y > 0f)
        {
            sa = (ya - ray.origin.y) / ray.direction.y;
            sb = (yb - ray.origin.y) / ray.direction.y;
        }
        else
        {
            sa = (yb - ray.origin.y) / ray.direction.y;
            sb = (ya - ray.origin.y) / ray.direction.y;
        }

        if (ra > sb || sa > rb)
        {
            return false;
        }

        // Narrows ra..rb to the part shared by the X and Y intervals before the Z comparison.
        if (sa > ra) { ra = sa; }
        if (sb < rb) { rb = sb; }

        if (ray.direction.z > 0f)
        {
            ta = (za - ray.origin.z) / ray.direction.z;
            tb = (zb - ray.origin.z) / ray.direction.z;
        }
        else
        {
            ta = (zb - ray.origin.z) / ray.direction.z;
            tb = (za - ray.origin.z) / ray.direction.z;
        }

        if (ra > tb || ta > rb) { return false; }

        return true;
    }

    public Vector3 Size
    {
        get
        {
            return new Vector3(MaxX - MinX, MaxY - MinY, MaxZ - MinZ);
        }
    }

    /// <summary>
    /// Inclusive face tests on two axes; a null vector gives false.
    /// </summary>
    private bool IsVecInYZ(Vector3? vec)
    {
        return vec != null && vec.Value.y >= MinY && vec.Value.y <= MaxY && vec.Value.z >= MinZ && vec.Value.z <= MaxZ;
    }

    private bool IsVecInXZ(Vector3? vec)
    {
        return vec != null && vec.Value.x >= MinX && vec.Value.x <= MaxX && vec.Value.z >= MinZ && vec.Value.z <= MaxZ;
    }

    private bool IsVecInXY(Vector3? vec)
    {
        return vec != null && vec.Value.x >= MinX && vec.Value.x <= MaxX && vec.Value.y >= MinY && vec.Value.y <= MaxY;
    }

    public override string ToString()
    {
        return "box[" + MinX + ", " + MinY + ", " + MinZ + " -> " + MaxX + ", " + MaxY + ", " + MaxZ + "]";
    }
}
