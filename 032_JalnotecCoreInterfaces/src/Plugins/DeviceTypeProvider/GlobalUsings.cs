// Files of several parts name the device type DeviceTypeProvider.DeviceType without importing the
// namespace above it, as under a project-wide alias; this gives every file of the library the same.
global using DeviceTypeProvider = Jalnotec.Core.Interfaces.Plugins.DeviceTypeProvider;
