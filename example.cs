#:project src/FacadeUnitPlacer.csproj
using FacadeUnitPlacer;
using Rhino;

// Rhino's part: load the plug-in and its command, then run the command named as a user types it.
new FacadeUnitPlacerPlugin();
new FacadeUnitPlacerCommand();
return RhinoApp.RunScript(args[0], true) ? 0 : 1;
