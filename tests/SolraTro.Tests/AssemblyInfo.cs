// The program keeps its user, device and database in statics (SyncManage): its tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
