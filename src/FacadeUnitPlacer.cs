/*
 * Copies an embedded Python script, plus an optional .ghx file, from the plug-in assembly into a
 * fixed temp subfolder. It then schedules that script to run once when Rhino next goes idle. The
 * command returns Success as soon as the run is scheduled, so errors inside the script do not
 * change its result. The plugin class only stores the constructed instance in a static property.
 */
using System;
using System.IO;
using System.Reflection;
using Rhino;
using Rhino.Commands;
using Rhino.Geometry;
using Rhino.PlugIns;

namespace FacadeUnitPlacer
{
    // ─── 플러그인 ─────────────────────────────────────────────────────────────
    public class FacadeUnitPlacerPlugin : PlugIn
    {
        public FacadeUnitPlacerPlugin() { Instance = this; }
        public static FacadeUnitPlacerPlugin Instance { get; private set; }
    }

    // ─── 명령어: FacadeUnitPlacer ─────────────────────────────────────────────
    public class FacadeUnitPlacerCommand : Command
    {
        public override string EnglishName => "FacadeUnitPlacer";

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            var asm = typeof(FacadeUnitPlacerCommand).Assembly;

            // 1. 임베디드 리소스를 임시 폴더에 추출
            string tempDir = Path.Combine(Path.GetTempPath(), "FacadeUnitPlacer");
            Directory.CreateDirectory(tempDir);

            string pyPath  = Path.Combine(tempDir, "facade_placer.py");

            // Only a missing script resource aborts the command, and the .ghx result below is
            // ignored.
            if (!Extract(asm, "facade_placer.py",      pyPath))
            {
                RhinoApp.WriteLine("Facade Unit Placer: 스크립트 리소스를 찾을 수 없습니다.");
                return Result.Failure;
            }

            // GH는 선택적 — 없어도 계속 진행 (GH 참조 파일로 같이 추출)
            Extract(asm, "Facade unit placer.ghx", Path.Combine(tempDir, "Facade unit placer.ghx"));

            // 3. RunPythonScript 을 명령어로 실행 (Idle 루프에서 메인 스레드 보장)
            string macro = $"_-RunPythonScript \"{pyPath}\"";
            EventHandler? handler = null;
            // The handler removes itself before running the macro, so the script runs on the first
            // idle event only and not on every idle tick.
            handler = (s, e) =>
            {
                RhinoApp.Idle -= handler;
                RhinoApp.RunScript(macro, false);
            };
            RhinoApp.Idle += handler;

            return Result.Success;
        }

        /// <summary>
        /// Returns false only when no manifest resource has exactly this name. File.Create
        /// overwrites a copy left by an earlier run, and I/O exceptions propagate to the caller.
        /// </summary>
        private static bool Extract(Assembly asm, string resourceName, string destPath)
        {
            // 표준 이름으로 시도
            using var stream = asm.GetManifestResourceStream(resourceName);
            if (stream == null)
                return false;
            
            using var fs = File.Create(destPath);
            stream.CopyTo(fs);
            return true;
        }
    }
}
