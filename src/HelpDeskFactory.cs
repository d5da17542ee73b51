/*
 * Builds HelpDesk instances from deployment configuration. The first call reads the implementation
 * and observer class names, turns the implementation name into the Online variant's type name,
 * resolves both types and marks the factory initialized; later calls go straight to creating an
 * instance. Each call then makes a new HelpDesk through reflection, applies any host and port,
 * runs OnInit with the credentials, and attaches an observer that is created once and shared. The
 * static fields hold this state for the life of the process.
 */
using System;
using BrariVan.Core.Credential;
using BrariVan.Core.BOM;
using BrariVan.Core.Configuration;
using BrariVan.Core.SystemLog;
using BrariVan.Framework.Component;
using BrariVan.Framework.ErrorHandling;
using BrariVan.Utility.Common;
using BrariVan.Core.SessionManagement;
using System.Diagnostics;

namespace BrariVan.Business.HelpDesk
{
    [DebuggerNonUserCode]
    public static class HelpDeskFactory
    {
        #region Private Variables

        private static bool _isInitialized = false;
        private static object FactoryInitializationLock = new object();
        private static string _wrapperImplementationClass = null;
        private static Type _wrapperImplementationClassType = null;

        /// <summary>
        /// A single observer shared by every HelpDesk this factory returns; it stays null while no
        /// observer class is configured.
        /// </summary>
        private static AbstractHelpDeskObserver _observer;
        private static string _observerClass = null;
        private static Type _observerClassType = null;
        #endregion

        #region Private Properties
        private static AbstractHelpDeskObserver Observer
        {
            get
            {
                return HelpDeskFactory._observer;
            }
            set
            {
                HelpDeskFactory._observer = value;
            }
        }
        #endregion

        #region Private Methods

        private static void InitializeDeploymentInformation()
        {
            _wrapperImplementationClass = HelpDesk.ConfigurationManager.DeploymentSpec.ImplementationClass;
            _observerClass = HelpDesk.ConfigurationManager.DeploymentSpec.ObserverClass;
        }

        #endregion

        #region Public Methods

        public static InstanceInformation GetInstanceInformation()
        {
            // Builds a full instance with null credentials, runs OnInit on it, and uses it only to
            // read its instance information.
            return GetInstance(null).GetInstanceInformation();
        }

        public static HelpDesk GetInstance(SecurityCredentials credentials)
        {
            // A null host and port 0 leave the instance's own Host and Port as they are, because
            // each is applied only when given.
            return GetInstance(ComponentInstanceType.Default, credentials, null, 0);
        }

        public static HelpDesk GetInstance(SecurityCredentials credentials, string host, int port)
        {
            return GetInstance(ComponentInstanceType.Default, credentials, host, port);
        }

        #endregion

        #region private methods

        private static HelpDesk GetInstance(ComponentInstanceType requestedInstanceType, SecurityCredentials credentials, string host, int port)
        {
            try
            {
                // The outer test skips the lock once setup is done. The inner test stops a thread
                // that waited on the lock from loading the types a second time. _isInitialized is
                // set last, so if any step throws it stays false and the next call retries the
                // whole setup.
                if (! _isInitialized)
                {
                    lock (FactoryInitializationLock)
                    {
                        if (! _isInitialized)
                        {
                            InitializeDeploymentInformation();

                            if (ValueUtility.IsEmptyOrNullString(_wrapperImplementationClass))
                            {
                                throw new ConfigurationException(ConfigurationErrorCode.ConfigurationBoostrapError,
                                                                    "Implementation class not specified in configuration.");
                            }

                            // The suffix is always Online, so the loaded type is the
                            // HelpDeskOnline class next to the configured one.
                            string typeToLoad = ComponentInstanceType.Online.ToString();

                            BrariVan.Utility.Common.Stopwatch record = Logging.Log.TraceIn(HelpDesk.ServiceLoggingCategory);

                            string[] tokens = _wrapperImplementationClass.Split(',');
                            // Example: "My.Space.Impl, MyAssembly" splits into "My.Space.Impl" and
                            // " MyAssembly", and yields "My.Space.HelpDeskOnline, MyAssembly". A
                            // value with no comma, or no dot in its first part, throws here and
                            // leaves the method as a HelpDeskException.
                            string typeName = tokens[0].Substring(0, tokens[0].LastIndexOf(".")) + ".HelpDesk" + typeToLoad + "," + tokens[1];
                            _wrapperImplementationClassType = Type.GetType(
															   typeName                                                       
                                                              );

                            if (_wrapperImplementationClassType == null)
                            {
                                throw new ConfigurationException(ConfigurationErrorCode.ConfigurationBoostrapError,
                                                                 "Cannot load type: " + typeName);
                            }

                            // The observer class is optional; when it is empty, _observerClassType
                            // stays null and instances get no observer.
                            if (ValueUtility.IsNotEmptyOrNullString(_observerClass))
                            {
                                _observerClassType = Type.GetType(
                                                                    _observerClass
                                                                   );

                                if (_observerClassType == null)
                                {
                                    throw new ConfigurationException(ConfigurationErrorCode.ConfigurationBoostrapError,
                                                                     "Cannot load type: " + _observerClass);
                                }
                            }

                            Logging.Log.TraceOut(HelpDesk.ServiceLoggingCategory, record);

                            _isInitialized = true;
                       }
                    }
                }

                HelpDesk helpDesk = null;

                if (_wrapperImplementationClassType != null)
                {
                    helpDesk = (HelpDesk) Activator.CreateInstance(_wrapperImplementationClassType);
                    // Host and Port are set before OnInit, so OnInit already sees them.
                    if (ValueUtility.IsNotEmptyOrNullString(host))
                    {
                        helpDesk.Host = host;
                    }
                    if (port > 0)
                    {
                        helpDesk.Port = port;
                    }
                    helpDesk.OnInit(credentials);
                    if (_observerClassType != null) 
                    {
                        // The observer is created lazily under the lock, so two calls at once
                        // share the one instance.
                        lock (FactoryInitializationLock)
                        if (Observer == null)
                        {
                            Observer = (AbstractHelpDeskObserver)Activator.CreateInstance(_observerClassType);
                        }
                        helpDesk.Observer = Observer;
                    }
                }

                return helpDesk;
            }
            catch (BaseException)
            {
                // A bare throw keeps the original stack trace; exceptions of BaseException type
                // pass through unwrapped.
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a type that cannot be created or cast to HelpDesk, is
                // logged and then wrapped with ComponentInitializationError.
                Logging.Log.Error(HelpDesk.ServiceLoggingCategory, ex);
                throw new HelpDeskException(ex, ErrorCode.ComponentInitializationError);
            }
        }

        #endregion
    }
}
