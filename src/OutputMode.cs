public enum OutputMode { None, Standard, Alternative }
