/*
 * Loads assemblies by file path and, through reflection, returns their types, one named type or a
 * new instance of it; it also shortens assembly-qualified type names and moves files with
 * overwrite. Each of the three reflection methods does the same steps. It checks that the file
 * exists. It reuses an assembly already loaded in the current AppDomain whose Location equals the
 * path, and otherwise loads it with Assembly.LoadFrom. A failing GetTypes call is rethrown as a
 * plain Exception that names the assembly and path and carries the inner message. The name helpers
 * split on ", " and keep chosen parts by index.
 */
using System;
using System.Reflection;
using System.IO;
using System.Globalization;

namespace TestPanels
{
    public class CSUtils
    {

        private const string SEPARATOR_INTER_ARGS = ", ";

        /// <summary>
        /// The %1, %2 and %3 markers are filled with string.Replace, not string.Format, so braces
        /// in paths need no escaping.
        /// </summary>
        private const string _EXCEPTION_ASSEMBLYDOESNOTEXIST = "File assembly (%1) does not exist";
        private const string _EXCEPTION_ASSEMBLYGETTYPES = "Exception while trying to get types from assembly '%1' from file '%2' (%3)";

        #region .. GetTypes() ..


        public static Type[] GetAssemblyTypes(string assemblyPath)
        {
            string _file = string.Empty;
            if (!File.Exists (assemblyPath))
            {
                throw new FileNotFoundException (_EXCEPTION_ASSEMBLYDOESNOTEXIST.Replace ("%1", assemblyPath));
            }

            Assembly _asm = null;
            // Only assemblies already loaded into the current AppDomain are scanned, so a match
            // here avoids loading the same file a second time.
            Assembly[] _assemblies = System.AppDomain.CurrentDomain.GetAssemblies() ;

            foreach (Assembly _assembly in _assemblies)
            {
                try
                {
                    // Location can throw, for example for dynamic assemblies, so such assemblies
                    // get an empty path and the scan moves on.
                    _file = _assembly.Location;
                }
                catch (Exception)
                {
                    _file = string.Empty;
                }

                // The comparison is ordinal and case-sensitive, so a relative path or one that
                // differs only in case finds no match and falls through to LoadFrom.
                if (_file == assemblyPath)
                {
                    _asm = _assembly;
                    break;
                }
            }

            if (_asm == null)
            {
                _asm = Assembly.LoadFrom (assemblyPath);
            }

            Type[] _types;
            try
            {
                _types = _asm.GetTypes ();
            }
            catch (Exception _ex)
            {
                // Only the message of the original exception is kept, not the exception itself, so
                // its stack trace and loader details are lost.
                throw new Exception (_EXCEPTION_ASSEMBLYGETTYPES.Replace("%1", _asm.ToString()).Replace("%2", assemblyPath).Replace ("%3", _ex.Message));
            }

            return _types;
        }

        public static object InstanciateByReflection(string assemblyPath, string fullNameTypeToLoad)
        {
            string _file = string.Empty;
            if (!File.Exists(assemblyPath))
            {
                throw new FileNotFoundException(_EXCEPTION_ASSEMBLYDOESNOTEXIST.Replace("%1", assemblyPath));
            }

            Assembly _asm = null;
            Assembly[] _assemblies = System.AppDomain.CurrentDomain.GetAssemblies();

            foreach (Assembly _assembly in _assemblies)
            {
                try
                {
                    _file = _assembly.Location;
                }
                catch (Exception)
                {
                    _file = string.Empty;
                }

                if (_file == assemblyPath)
                {
                    _asm = _assembly;
                    break;
                }
            }

            if (_asm == null)
            {
                _asm = Assembly.LoadFrom(assemblyPath);
            }

            Type[] _types;
            try
            {
                _types = _asm.GetTypes();
            }
            catch (Exception _ex)
            {
                throw new Exception(_EXCEPTION_ASSEMBLYGETTYPES.Replace("%1", _asm.ToString()).Replace("%2", assemblyPath).Replace("%3", _ex.Message));
            }

            object ocItem = null;

            //Look for the non-abstract type with the requested full name.
            foreach (Type _type in _types)
            {
                // Stops at the first non-abstract type whose FullName matches exactly, so nested
                // types need the "+" form; with no match the method returns null.
                if (_type.FullName.Equals(fullNameTypeToLoad) && (!_type.IsAbstract))
                {
                    // CreateInstance calls the public parameterless constructor, so a type without
                    // one makes this call throw instead of returning null.
                    ocItem = _asm.CreateInstance(_type.FullName);
                    break;
                }
            }

            return ocItem; 
        }

        public static Type GetType(string assemblyPath, string fullNameTypeToLoad)
        {
            string _file = string.Empty;
            if (!File.Exists(assemblyPath))
            {
                throw new FileNotFoundException(_EXCEPTION_ASSEMBLYDOESNOTEXIST.Replace("%1", assemblyPath));
            }

            Assembly _asm = null;
            Assembly[] _assemblies = System.AppDomain.CurrentDomain.GetAssemblies();

            foreach (Assembly _assembly in _assemblies)
            {
                try
                {
                    _file = _assembly.Location;
                }
                catch (Exception)
                {
                    _file = string.Empty;
                }

                if (_file == assemblyPath)
                {
                    _asm = _assembly;
                    break;
                }
            }

            if (_asm == null)
            {
                _asm = Assembly.LoadFrom(assemblyPath);
            }

            Assembly _frenchAsm = null;
            try
            {
                // Fetches the "fr" satellite resource assembly and loads it from its location; any
                // failure, such as no French satellite existing, is swallowed so the type lookup
                // still runs.
                _frenchAsm = _asm.GetSatelliteAssembly(CultureInfo.GetCultureInfo("fr"));
                if (_frenchAsm != null)
                {
                    Assembly.LoadFrom(_frenchAsm.Location);
                }
            }
            catch (Exception)
            {
            }

            Type[] _types;
            try
            {
                _types = _asm.GetTypes();
            }
            catch (Exception _ex)
            {
                throw new Exception(_EXCEPTION_ASSEMBLYGETTYPES.Replace("%1", _asm.ToString()).Replace("%2", assemblyPath).Replace("%3", _ex.Message));
            }

            Type ocType = null;

            //Look for the non-abstract type with the requested full name.
            foreach (Type _type in _types)
            {
                if (_type.FullName.Equals(fullNameTypeToLoad) && (!_type.IsAbstract))
                {
                    ocType = _type;
                    break;
                }
            }

            return ocType;
        }

        #endregion

        #region .. Array ..

        public const int FULL_TYPE_INDEX = 0;
        public const int ASSEMBLY_INDEX = 1;
        /// <summary>
        /// Index 2 holds the Version part, so it is skipped and the public key token at index 4 is
        /// dropped as well.
        /// </summary>
        public const int CULTURE_INDEX = 3;
        //Convert a TYpe to a string used in the rebuild methodes.
        public static string ConvertTypeToFullNameAndAssembly(Type type)
        {
            string[] _argsType = SplitAssemblyQualifiedName(type.AssemblyQualifiedName);
            //Build the Assembly name and Type name that will be used to instanciate this type
            string _strType = "";
            // A name that splits into two parts or fewer gives an empty string.
            if (_argsType.Length > 2)
            {
                _strType = _argsType[FULL_TYPE_INDEX] + SEPARATOR_INTER_ARGS + _argsType[ASSEMBLY_INDEX] + SEPARATOR_INTER_ARGS + _argsType[CULTURE_INDEX];
            }
            return _strType;
        }

        public static string[] SplitAssemblyQualifiedName(string type)
        {
            string[] sep = new string[] { SEPARATOR_INTER_ARGS };
            // RemoveEmptyEntries drops the empty pieces that doubled or trailing separators would
            // produce.
            return type.Split(sep, StringSplitOptions.RemoveEmptyEntries);
        } 

        #endregion

        #region .. Copy File ..

        /// <summary>
        /// Does nothing when the source file is missing, and throws nothing in that case.
        /// </summary>
        public static void MoveAndOverWrite(string sSource, string sDestn)
        {
            if (File.Exists(sSource))
            {
                // File.Move fails when the destination already exists, so that case uses an
                // overwriting copy followed by a delete.
                if (File.Exists(sDestn))
                {
                    //File exists at both destn folder and source folder. overwrite the destn file
                    File.Copy(sSource, sDestn, true);
                    // If this delete fails, the destination has already been overwritten while the
                    // source stays in place.
                    File.Delete(sSource);
                }
                else
                {
                    //just move the file to the destn folder
                    File.Move(sSource, sDestn);
                }
            } 
        }

        #endregion

    }  
}
