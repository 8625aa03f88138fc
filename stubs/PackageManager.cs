// A plain stand-in for the phone's package manager as the game reaches it from C#: the installed
// packages are those a host names, and a launch is only kept, for a host or a test to read.
using System;
using System.Collections.Generic;

public class PackageManager : IDisposable {

	public static readonly List<string> installedPackages = new List<string>();
	public static readonly List<string> launchedPackages = new List<string>();
	static PackageManager instance;

	public static PackageManager Instance{
		get{
			if(instance == null)
				instance = new PackageManager();
			return instance;
		}
	}

	public bool isAppInstalled(string packageName){
		return installedPackages.Contains(packageName);
	}

	public void launchApp(string packageName){
		launchedPackages.Add(packageName);
	}

	/// <summary>
	/// Releases this one, so the next Instance is a new one.
	/// </summary>
	public void Dispose(){
		instance = null;
	}
}
