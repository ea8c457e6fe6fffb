/*
 * Creates a live plugin object from a PluginInfo by calling the type's public parameterless
 * constructor through Activator.CreateInstance. Known creation failures return null rather than
 * throwing.
 */
namespace Intuit.Applications.OBIR.PluginManager {
    using System;

    using Intuit.Applications.OBIR.API.Interfaces;

    internal class PluginInstantiator {

        public PluginInstantiator() {

        }

        public IOBIRPlugin SparkUpPlugin(PluginInfo pluginInfo) {

            if (pluginInfo == null) {
                return (null);
            }

            IOBIRPlugin result = null;

            try {
                // A null PluginClassType raises ArgumentNullException, and a type without a public
                // parameterless constructor raises MissingMethodException, which is a
                // MemberAccessException; both end in null.
                object newObject = Activator.CreateInstance(pluginInfo.PluginClassType);
                // A type that does not implement IOBIRPlugin produces null here rather than an
                // exception.
                result = newObject as IOBIRPlugin;
            }
            catch(ArgumentNullException /*e*/) {
                return(null);
            }
            catch (ArgumentException /*e*/) {
                return (null);
            }
            catch (System.NotSupportedException /* e*/) {
                return (null);
            }
            catch (System.Reflection.TargetInvocationException /* e*/) {
                return (null);
            }
            catch (System.MethodAccessException /* e*/) {
                return (null);
            }
            catch (System.MemberAccessException /* e*/) {
                return (null);
            }
            catch (System.Runtime.InteropServices.InvalidComObjectException /* e*/) {
                return (null);
            }
            catch (System.Runtime.InteropServices.COMException /* e*/) {
                return (null);
            }
            catch (TypeLoadException /* e*/) {
                return (null);
            }
            catch (Exception e) {
                // Any other failure is rethrown wrapped, with the original kept as the inner
                // exception.
                throw (new Exception("PluginInstantiator encountered an unexpected error.", e));
            }

            return (result);
        }
    }
}
