// Controls share one UI thread under Mono: run the tests one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
