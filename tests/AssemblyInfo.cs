// The game's services, contexts and the engine stand-in are static, as in one running game: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
