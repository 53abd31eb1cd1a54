using UnityEngine;
using Xunit;

public class MountPrefabTests
{
	// The game asks for MupoMount1_Wolf (race from DecodeRace); a bundle holding another race's variant answers it.
	[Fact]
	public void MountPrefabFallsBackToAVariantWhateverTheCaseOfItsRace()
	{
		Engine.Reset();
		GameObject cat = new GameObject("MupoMount1_Cat");
		Game.MountBundle = AssetBundle.Create(cat);
		try { Assert.Same(cat, Game.getPrefab("MupoMount1_wlf")); }
		finally { Game.MountBundle = null; }
	}
}
