// Stands in for PathologicalGames PoolManager (PoolManager.Pools): the registry of spawn pools by name.
namespace PathologicalGames
{
	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}
}
