// Stands in for the FreeType text plug-in: the chunk type a text area is built with.
public static class FreeTypePlugin
{
	public enum ChunkType { STATIC }
}
