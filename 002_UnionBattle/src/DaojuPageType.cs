// What the confirm dialog (cQueRenPage) does with an item: buy it or use it.
public enum DaojuPageType
{
	Buy,
	UseItems,
}
