/*
 * Keeps track of the 16 stacked chunklets of each chunk, wires up their events and sends their
 * mesh builds through a thread controller. CreateChunklets adds each chunk's chunklets to a locked
 * dictionary. A chunk's Disposed event unsubscribes them and drops them again. Dirty notifications
 * queue background build tasks by priority, and finished meshes are applied on the main thread,
 * which raises ChunkletBuiltFinished. Once IsAllInitialChunksBuilt is set, Update queues at most
 * one check pass at a time over the mark-to-build list. Initialize must run first, because it
 * creates that list, which is also locked on.
 */
using System;
using System.Collections.Generic;
using Planet.Model.Atlas;
using Planet.Model.Map;
using Planet.Model.Map.Block.Builder;
using Planet.Tools;
using Planet.Tools.Map;
using Planet.View.Map;
using Uniject;
using Uniject.Impl;

namespace Planet.Controller.Map
{
	public class ChunkletsController : TestableComponent, IChunkletsController
	{
		private readonly IThreadController _threadController;
		private readonly IChunkletBuilder _chunkletBuilder;
		private readonly IMeshDataFactory _meshDataFactory;
		private readonly IAtlasResources _atlasResources;
		private readonly IChunkletFactory _chunkletFactory;
		private readonly IChunkletGameObjectFactory _chunkletGameObjectFactory;

		/// <summary>
		/// Maps each chunk to the chunklets made for it. Every read and write locks on the
		/// dictionary itself.
		/// </summary>
		private readonly Dictionary<IChunk, List<IChunklet>> _chunkletsList = new Dictionary<IChunk, List<IChunklet>>();

		/// <summary>
		/// Chunklets waiting for a build check. This list is also its own lock object, so it must
		/// exist (via Initialize) before any dirty-state event or Update pass uses it.
		/// </summary>
		private List<IChunklet> _markToBuildChunkletList;

		/// <summary>
		/// Set when a check pass is queued and cleared by that pass, by Reset or by Destroy, so
		/// Update never queues two passes at once.
		/// </summary>
		private bool _checkChunkletToBuildStarted;
		/// <summary>
		/// Kept so that meshes finished after renderers were turned off are hidden as well.
		/// </summary>
		private bool _isChunkletInvisibleMode;

		public ChunkletsController([Specify(Path = "Map")]TestableGameObject obj,
			IChunkletFactory chunkletFactory, IChunkletGameObjectFactory chunkletGameObjectFactory, IThreadController threadController,
			IChunkletBuilder chunkletBuilder, IMeshDataFactory meshDataFactory, IAtlasResources atlasResources) : base(obj)
		{
			_chunkletFactory = chunkletFactory;
			_chunkletGameObjectFactory = chunkletGameObjectFactory;
			_threadController = threadController;
			_chunkletBuilder = chunkletBuilder;
			_meshDataFactory = meshDataFactory;
			_atlasResources = atlasResources;
		}

		public event Action<Vector3i> ChunkletBuiltFinished;

		public event Action<Vector3i, bool> ChunkletNearPlayerStateChanged;

		public bool IsAllInitialChunksBuilt { get; set; }

		public void Reset()
		{
			_checkChunkletToBuildStarted = false;
		}

		public void Initialize(int loadRadius)
		{
			// The side of the cube of chunklets around the centre. For example, loadRadius 2 gives
			// 5 and an initial capacity of 125; the list can still grow past that.
			int buildRadius = loadRadius * 2 + 1;
			_markToBuildChunkletList = new List<IChunklet>(buildRadius * buildRadius * buildRadius);

		}

		public void ResizeMap(uint maxChunkCount)
		{
			_meshDataFactory.Resize(maxChunkCount);
		}

		/// <summary>
		/// When enabling, chunks rented by the current player keep normal materials and all others
		/// switch to grayscale. Null or disposed chunks are skipped only on that path. When
		/// disabling, every chunk gets its normal materials back.
		/// </summary>
		public void HighlightPlayersRentedChunks(bool enable, long playerId = 0)
		{
			lock (_chunkletsList)
			{
				foreach (KeyValuePair<IChunk, List<IChunklet>> chunkChunklets in _chunkletsList)
				{
					IChunk chunk = chunkChunklets.Key;
					if (enable)
					{
						if (chunk == null || chunk.IsDisposed)
							continue;

						if (chunk.RentStatus == Enums.View.ChunkRentStatus.RentedByCurrentPlayer)
						{
							SetOriginalChunkMaterial(chunkChunklets);
						}
						else
						{
							chunk.IsGrayscale = true;
							for (int i = 0; i < chunkChunklets.Value.Count; i++)
							{
								var chunklet = chunk.Chunklets[i];

								if (chunklet.ChunkletGo == null)
									continue;

								Enums.AtlasType atlasTypes = chunklet.ChunkletGo.AtlasTypes;

								// A chunklet with no atlas flags keeps whatever materials it has.
								if (atlasTypes == Enums.AtlasType.None)
									continue;

								var atlasTypesMaterial = new List<UnityEngine.Material>();
								// The atlas type is read as bit flags over the low 8 bits, and
								// each set bit adds one material in bit order. For example, bits 0
								// and 2 set give two materials, with bit 0's first.
								for (int j = 0; j < 8; j++)
								{
									var temp = (Enums.AtlasType)(1 << j);
									if ((atlasTypes & temp) == temp)
									{
										atlasTypesMaterial.Add(_atlasResources.GetGrayscaledMaterialsByAtlasType(temp));
									}
								}

								chunk.Chunklets[i].SetMaterials(atlasTypesMaterial.ToArray());
							}
						}
					}
					else
					{
						SetOriginalChunkMaterial(chunkChunklets);
					}
				}
			}
		}

		/// <summary>
		/// Clears the grayscale flag and rebuilds each chunklet's material array from its atlas
		/// flags, using the normal materials instead of grayscale ones.
		/// </summary>
		private void SetOriginalChunkMaterial(KeyValuePair<IChunk, List<IChunklet>> chunkChunklets)
		{
			IChunk chunk = chunkChunklets.Key;
			chunk.IsGrayscale = false;
			for (int i = 0; i < chunkChunklets.Value.Count; i++)
			{
				var chunklet = chunk.Chunklets[i];

				if (chunklet.ChunkletGo == null)
					continue;

				Enums.AtlasType atlasTypes = chunklet.ChunkletGo.AtlasTypes;

				var atlasTypesMaterial = new List<UnityEngine.Material>();
				for (int j = 0; j < 8; j++)
				{
					var temp = (Enums.AtlasType)(1 << j);
					if ((atlasTypes & temp) == temp)
					{
						atlasTypesMaterial.Add(_atlasResources.GetMaterialByAtlasType(temp));
					}
				}

				chunk.Chunklets[i].SetMaterials(atlasTypesMaterial.ToArray());
			}
		}

		/// <summary>
		/// Makes one chunklet per floor, Y from 0 to 15, at the chunk's X and Z. The chunk is added
		/// first, and Dictionary.Add throws if it is already there.
		/// </summary>
		public IChunklet[] CreateChunklets(IChunk chunk)
		{
			var chunklets = new IChunklet[16];
			lock (_chunkletsList)
			{
				_chunkletsList.Add(chunk, new List<IChunklet>(16));
			}

			for (int i = 0; i < 16; i++) //16 floors
			{
				IChunklet chunklet = _chunkletFactory.CreateChunklet(new Vector3i(chunk.Position.X, i, chunk.Position.Z), chunk);

				lock (_chunkletsList)
				{
					// Checked again under the lock on every floor because Destroy or OnDisposed
					// may remove the chunk meanwhile. Then null is returned, and later floors are
					// never created.
					if (_chunkletsList.TryGetValue(chunk, out List<IChunklet> chunkChunklets))
					{
						chunkChunklets.Add(chunklet);
					}
					else
					{
						return null;
					}
				}

				chunklet.ChunkletBuild += OnBuildChunklet;
				chunklet.NearPlayerStateChanged += ChunkletOnNearPlayerStateChanged;
				chunklet.ChangeDirtyState += ChunkletOnChangeDirtyState;

				chunklets[i] = chunklet;
			}

			// Subscribed only after all 16 chunklets were made.
			chunk.Disposed += OnDisposed;
			return chunklets;
		}

		private void ChunkletOnNearPlayerStateChanged(Vector3i position, bool nearPlayer)
		{
			ChunkletNearPlayerStateChanged?.Invoke(position, nearPlayer);
		}

		/// <summary>
		/// Queues a chunklet only if it is not disposed and its Dirty status reads None when the
		/// event fires.
		/// </summary>
		private void ChunkletOnChangeDirtyState(IChunklet chunklet)
		{
			lock (_markToBuildChunkletList)
			{
				if (!chunklet.IsDisposed && chunklet.Dirty == Enums.DirtyStatus.None)
				{
					_markToBuildChunkletList.Add(chunklet);
				}
			}
		}

		/// <summary>
		/// Unsubscribes the chunk first, then for each chunklet drops the build and near-player
		/// handlers and any queued entry. The dictionary lock is taken before the mark-list lock.
		/// </summary>
		private void OnDisposed(IChunk chunk)
		{
			chunk.Disposed -= OnDisposed;
			lock (_chunkletsList)
			{
				if (!_chunkletsList.ContainsKey(chunk))
					return;

				List<IChunklet> chunkChunklets = _chunkletsList[chunk];
				for (int i = 0; i < chunkChunklets.Count; i++)
				{
					chunkChunklets[i].ChunkletBuild -= OnBuildChunklet;
					chunkChunklets[i].NearPlayerStateChanged -= ChunkletOnNearPlayerStateChanged;
					lock (_markToBuildChunkletList)
					{
						_markToBuildChunkletList.Remove(chunkChunklets[i]); ;
					}
				}
				_chunkletsList.Remove(chunk);
			}
		}

		/// <summary>
		/// Builds straight through the builder, without going through the thread controller's
		/// queue.
		/// </summary>
		public void BuildChunklet(IChunklet chunklet)
		{
			_chunkletBuilder.Build(chunklet, OnChunkletBuilt);
		}

		/// <summary>
		/// Disposes every chunklet under the dictionary lock. An exception is logged, and the
		/// finally block still empties the dictionary, resets both flags and clears pending
		/// BuildChunklet tasks.
		/// </summary>
		public void Destroy()
		{
			lock (_chunkletsList)
			{
				try
				{
					foreach (KeyValuePair<IChunk, List<IChunklet>> chunkChunklets in _chunkletsList)
					{
						for (int j = 0; j < chunkChunklets.Value.Count; j++)
						{
							IChunklet chunklet = chunkChunklets.Value[j];
							chunklet.ChangeDirtyState -= ChunkletOnChangeDirtyState;
							chunklet.Dispose();
						}
					}
				}
				catch (Exception e)
				{
					Logger.LogException(e);
				}
				finally
				{
					_chunkletsList.Clear();
					IsAllInitialChunksBuilt = false;
					_checkChunkletToBuildStarted = false;
					_threadController.Clear(Enums.Thread.TaskType.BuildChunklet);
				}
			}

			// Null when Initialize never ran.
			if (_markToBuildChunkletList != null)
			{
				lock (_markToBuildChunkletList)
				{
					_markToBuildChunkletList.Clear();
				}
			}
		}

		/// <summary>
		/// Queues a build by status. PriorityDirty runs at Highest with flags false and true, Dirty
		/// runs at Normal with the builder's defaults, and LightDirty runs at Normal with flags
		/// true and false. Any other status is ignored.
		/// </summary>
		private void OnBuildChunklet(Enums.DirtyStatus status, IChunklet chunklet)
		{
			switch (status)
			{
				case Enums.DirtyStatus.PriorityDirty:
					_threadController.AddTask(() =>
					{
						_chunkletBuilder.Build(chunklet, OnChunkletBuilt, false, true);
					}, Enums.Thread.Priority.Highest, Enums.Thread.TaskType.BuildChunklet);

					break;
				case Enums.DirtyStatus.Dirty:
					_threadController.AddTask(() =>
					{
						_chunkletBuilder.Build(chunklet, OnChunkletBuilt);
					}, Enums.Thread.Priority.Normal, Enums.Thread.TaskType.BuildChunklet);
					break;
				case Enums.DirtyStatus.LightDirty:
					_threadController.AddTask(() =>
					{
						_chunkletBuilder.Build(chunklet, OnChunkletBuilt, true, false);
					}, Enums.Thread.Priority.Normal, Enums.Thread.TaskType.BuildChunklet);

					break;
			}
		}

		/// <summary>
		/// The builder's callback hands the work to the main thread, passing isPriority on. The
		/// entry is dequeued and IsBuilding cleared before the null check, so even a null mesh
		/// releases the chunklet before the throw.
		/// </summary>
		private void OnChunkletBuilt(IMeshData meshData, IChunklet chunklet, bool isPriority = false)
		{
			_threadController.AddTaskToMainThread(() =>
			{
				lock (_markToBuildChunkletList)
				{
					_markToBuildChunkletList.Remove(chunklet);
				}

				chunklet.IsBuilding = false;

				if (meshData == null)
					throw new ArgumentNullException("meshData");

				// A mesh for a disposed chunklet or one no longer near the player is disposed, not
				// applied.
				if (chunklet.IsDisposed || !chunklet.NearPlayer)
				{
					meshData.Dispose();
					return;
				}

				// An existing game object is reused; only the first build creates one.
				IChunkletGameObject chunkletGameObject = chunklet.ChunkletGo ?? _chunkletGameObjectFactory.CreateChunkletGameObject(chunklet);

				chunkletGameObject.SetMesh(meshData, chunklet);

				chunklet.SetChunkletGameObject(chunkletGameObject);

				OnChunkletBuiltFinished(chunklet.Position);

				if (_isChunkletInvisibleMode)
				{
					chunklet.ChunkletGo.EnableRenderer(false);
				}

			}, isPriority, Enums.Thread.TaskType.BuildChunklet);
		}

		private void OnChunkletBuiltFinished(Vector3i position)
		{
			ChunkletBuiltFinished?.Invoke(position);
		}

		public override void Update()
		{
			// Nothing is checked until the initial chunks are built. The flag is set before
			// queueing so that later frames skip until the pass ends.
			if (!IsAllInitialChunksBuilt || _checkChunkletToBuildStarted)
				return;

			_checkChunkletToBuildStarted = true;
			_threadController.AddTask(() =>
			{
				lock (_markToBuildChunkletList)
				{
					for (int i = 0; i < _markToBuildChunkletList.Count; i++)
					{
						if (_markToBuildChunkletList[i].IsDisposed)
						{
							_markToBuildChunkletList.RemoveAt(i);
							// Steps back so the element that moved into the freed slot is checked
							// next. For example, removing index 3 moves the old index 4 to 3.
							i--;
						}
						else
						{
							if (!_markToBuildChunkletList[i].IsBuilding)
							{
								_markToBuildChunkletList[i].CheckChunkletToBuild();
							}
						}
					}
					// Cleared inside the lock at the end of the pass, which lets the next Update
					// queue another one.
					_checkChunkletToBuildStarted = false;
				}
			}, Enums.Thread.Priority.Normal, Enums.Thread.TaskType.Default);
		}

		public void EnableChunkletsRenderer(bool enable)
		{
			// Stored before the loop so that chunklets finishing their build later follow the same
			// setting.
			_isChunkletInvisibleMode = !enable;

			lock (_chunkletsList)
			{
				foreach (KeyValuePair<IChunk, List<IChunklet>> c in _chunkletsList)
				{
					for (int i = 0; i < c.Value.Count; i++)
					{
						IChunklet chunklet = c.Value[i];

						// Chunklets that were never built have no game object to toggle.
						if (ReferenceEquals(chunklet.ChunkletGo, null))
							continue;

						chunklet.ChunkletGo.EnableRenderer(enable);
					}
				}
			}
		}
	}
}
