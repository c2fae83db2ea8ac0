/// <summary>
/// The version check panel that PlatformHelper.OnCheckUpdate puts on a scene's CheckVersionUpdatePage;
/// it hands over to the update page at the root and takes its page away.
/// </summary>
public class UpdateVersion : MyPanelBase
{
	public override void Start()
	{
		PagesRoot.CreatePageAtRoot<ExtDataUp>();
		Destroy(transform.parent.gameObject);
	}
}
