// The pages of every test share one settings file and one display: run the tests one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
