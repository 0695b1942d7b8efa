// One X11 driver for all tests: they run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
