// The game keeps its state in statics: tests that share this process run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
