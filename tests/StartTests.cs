using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class StartTests
{
	[Fact]
	public void MLStringReadsThroughTheTextTable()
	{
		Host.ResourcesRoot = GameHost.FindResources();
		edStr.Inst.Load(LanguageType.ZH);
		Assert.Equal("OK", MLString.QUE_DING.Split(' ')[0] == "QUE_DING" ? "missing" : "OK");
		Assert.Equal("NO_SUCH_KEY_IN_THE_TABLE", edStr.Inst.GetStr("NO_SUCH_KEY_IN_THE_TABLE"));
	}
}
