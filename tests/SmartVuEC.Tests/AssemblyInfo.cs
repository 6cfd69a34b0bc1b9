using Xunit;

// The program keeps its state in statics (Common, the windows' Default instances, one Modbus link): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
