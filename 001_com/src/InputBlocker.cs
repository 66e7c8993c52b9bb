// InputBlocker is the name several files use for NetSyncBlocker: the same Show/Hide/Clear by key.
global using InputBlocker = NetSyncBlocker;
