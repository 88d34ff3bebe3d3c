/// <summary>
/// States of chunk loading during a teleport: first chunk loaded, all loaded, or not all loaded.
/// </summary>
public enum TeleportChunkLoadState
{
	FirstChunkLoaded,
	AllChunkLoaded,
	NotAllChunksLoaded
}
