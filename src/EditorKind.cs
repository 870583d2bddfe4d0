public enum EditorKind { Sales, Production, Warehouse }
