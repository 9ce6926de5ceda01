// Tests share the engine stand-in's static state: one collection, not in parallel.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
