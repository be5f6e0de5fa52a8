// 083's own AssemblyInfo is not in the first commit: the service's log4net reads the program's config.
[assembly: log4net.Config.XmlConfigurator]
