using System.Collections.Generic;

/// <summary>
/// Loads the asset bundles of the promo packs; ready once started.
/// </summary>
public class BundleManager : Singleton<BundleManager>
{
	public bool isReady;

	private readonly HashSet<string> loadedBundles = new HashSet<string>();

	void Start()
	{
		isReady = true;
	}

	public void LoadBundle(string bundleName)
	{
		loadedBundles.Add(bundleName);
	}

	public bool IsBundleLoaded(string bundleName)
	{
		return loadedBundles.Contains(bundleName);
	}
}
