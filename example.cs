// Prints true when already installed, else installs from Args[0] if allowed.
TPI.ThirdPartyInstaller installer = new VC2010_RedistInstaller.VC2010_RedistInstaller();
Console.WriteLine(installer.IsInstalled() || (installer.CanInstall(out string reason) && installer.Install(Args[0]).IsSuccess));
