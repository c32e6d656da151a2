/*
 * Creates IMigrateSource implementations from a named assembly file. Deriving from
 * MarshalByRefObject lets a loader created in another application domain be called through a
 * proxy, with GetLoader standing in for the private constructor.
 */
using System;
using NormeTor.Caltaro.API.Migrate;

namespace NormeTor.Caltaro.API
{
    /// <summary>
    /// Object to load assemblies in separate application domain
    /// </summary>
    [Serializable]
    public sealed class AddonLoader : MarshalByRefObject
    {
        #region Private Methods

        private AddonLoader() { }

        #endregion

        static AddonLoader() { }

        public static AddonLoader GetLoader()
        {
            return new AddonLoader();
        }

        public IMigrateSource GetMigrateSource(string library, string typeName)
        {
            // Returns null when the type is absent or does not implement IMigrateSource; otherwise
            // the parameterless constructor builds the instance.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.LoadFrom(library);
            Type type = assembly.GetType(typeName);
            if (type != null && type.GetInterface(typeof(IMigrateSource).FullName) != null)
            {
                return type.GetConstructor(new Type[0]).Invoke(new object[0]) as IMigrateSource;
            }
            return null;
        }
    }
}
