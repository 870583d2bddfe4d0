public enum PanelMode { OrderLines, PlannedProduction, ProductStock, ProductDelivery }
