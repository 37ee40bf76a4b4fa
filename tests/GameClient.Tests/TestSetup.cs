using Xunit;

// The engine stand-in, GameMain and the Lua state are process-wide statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
