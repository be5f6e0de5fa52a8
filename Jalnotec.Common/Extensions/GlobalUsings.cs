// The parts call these extensions in many files that do not import their namespace, as under a
// project-wide using; this gives every file of the library the same.
global using Jalnotec.Common.Extensions;
