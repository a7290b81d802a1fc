using Xunit;

// The tests share the module's static state (User, ConfigManager, Messenger.Default): run them one class at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
