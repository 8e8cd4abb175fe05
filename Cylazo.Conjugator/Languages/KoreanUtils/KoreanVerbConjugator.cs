/*
 * Runs a JavaScript Korean conjugator inside a Jurassic engine. The constructor concatenates four
 * embedded scripts with a call line and compiles them once. Conjugate stores the verb and flag in
 * fields and runs the script, which reads them back through the input and regular host functions
 * and passes its JSON to print; Print stores that JSON for Conjugate to return. The mutex keeps
 * concurrent calls from overwriting these shared fields mid-run.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

using Jurassic;
using Jurassic.Library;

namespace Cylazo.Conjugator.Languages.KoreanUtils {
    public class KoreanVerbConjugator
    {
        private readonly Jurassic.CompiledScript _compiled;
        private readonly Jurassic.ScriptEngine _engine;
        private readonly Mutex _m = new Mutex();

		private string _verb;
		private string _conjugated;
		private bool _regular;

        public KoreanVerbConjugator()
        {
            var engine = _engine = new Jurassic.ScriptEngine {CompatibilityMode = CompatibilityMode.ECMAScript3 };

            var scripts = new StringBuilder();
            scripts.Append(ReadResource("hangeul.js")).AppendLine();
            scripts.Append(ReadResource("pronunciation.js")).AppendLine();
            scripts.Append(ReadResource("romanization.js")).AppendLine();
            scripts.Append(ReadResource("conjugator.js")).AppendLine();
            scripts.Append("conjugator.conjugate_json(input(), regular(), function(json) { print(json);});");

            engine.SetGlobalFunction("print", new Func<Object, Object>(Print));
            engine.SetGlobalFunction("input", new Func<string, string>(Input));
			engine.SetGlobalFunction("regular", new Func<bool, bool>(Regular));
            _compiled = engine.Compile(new StringScriptSource(scripts.ToString()));
        }

        private string ReadResource(string filename)
        {
            var assembly = Assembly.GetExecutingAssembly();
			// The resource name is this namespace path plus "js." and the file name.
			string resourceName = "Cylazo.Conjugator.Languages.KoreanUtils.js." + filename;

            using (var stream = assembly.GetManifestResourceStream(resourceName))
            using (StreamReader reader = new StreamReader(stream)) 
			    return reader.ReadToEnd();
        }

		public string Conjugate(string verb, bool regular) {
            // The mutex is released in finally, so an exception from the script still frees it.
            // The result is read before release, while no other call can replace it.
            _m.WaitOne();
            
			try {
				_verb = verb;
				_regular = regular;	
				_compiled.Execute(_engine);
				return _conjugated;				
			} finally {
				_m.ReleaseMutex();
			}
        }

        private object Print(Object o)
        {
            // Called back by the script with the JSON result; Conjugate returns the value last
            // stored here.
            _conjugated = o.ToString();
            return o;
        }

        private string Input(string o)
        {
            return _verb;
        }

		private bool Regular(bool o) {
			return _regular;
		}

    }
}
