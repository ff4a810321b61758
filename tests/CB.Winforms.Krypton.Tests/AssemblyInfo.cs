// Windows Forms under Mono runs one window thread at a time: the tests run one after the other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
