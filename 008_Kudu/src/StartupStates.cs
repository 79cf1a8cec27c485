/*
 * Runs the startup lifecycle as a state pattern, where each StartupState subclass is a singleton
 * that decides how a StartupMachine reacts to commands (Init, Login, Start, Stop, license checks)
 * and to the On* notifications. Commands call into kudu.StartupService.Instance. The state changes
 * only later, when the matching On* callback arrives and the current state assigns a new singleton
 * to m.State. A typical path is PreInitState, then Init and OnInitialized to InitState, then Start
 * and OnStarted to StartedState. OnStopped from the init, login or started states returns to
 * PreInitState, and each license check passes through a checking state and comes back to the state
 * it began from.
 */
using System.Collections.Generic;

namespace Kudu
{
    /// <summary>
    /// Base state that ignores any command or notification a subclass does not override, except
    /// Login, CancelLogin and CheckLicense, which forward straight to the startup service in any
    /// state that keeps them.
    /// </summary>
    abstract class StartupState
    {
        public StartupState()
        {
        }
        public virtual void Init(StartupMachine m)
        {
        }

        /// <summary>
        /// Only forwards the request, and the move to LoginState waits for OnLoginStarted, so a
        /// state that does not handle that notification stays where it is.
        /// </summary>
        public virtual void Login(StartupMachine m, kudu.LoginProfileItem profile, Dictionary<string, string> args)
        {
            kudu.StartupService.Instance.performLogin(profile, args);
        }

        public virtual void CancelLogin(StartupMachine m)
        {
            kudu.StartupService.Instance.cancelLogin();
        }

        public virtual void CheckLicense(StartupMachine m, string key)
        {
            kudu.StartupService.Instance.validateLicense(key);
        }

        /// <summary>
        /// Start and Stop do nothing here, so only states that override them reach the service:
        /// InitState for Start, and InitState, LoginState and StartedState for Stop.
        /// </summary>
        public virtual void Start(StartupMachine m, string user)
        {
        }

        public virtual void Stop(StartupMachine m)
        {
        }

        /// <summary>
        /// The On* handlers are empty by default, so a notification arriving in a state that does
        /// not override it leaves m.State unchanged; for example, OnStarted while in LoginState is
        /// dropped.
        /// </summary>
        public virtual void OnInitialized(StartupMachine m)
        {
        }

        public virtual void OnStarted(StartupMachine m)
        {
        }
        
        public virtual void OnStopped(StartupMachine m)
        {
        }

        public virtual void OnLoginStarted(StartupMachine m)
        {
        }

        public virtual void OnLoginCancelled(StartupMachine m)
        {
        }

        public virtual void OnLoginFailed(StartupMachine m)
        {
        }

        public virtual void OnLoginSucceeded(StartupMachine m)
        {
        }

        public virtual void OnLicenseValidationStarted(StartupMachine m)
        {
        }

        public virtual void OnLicenseValidationCompleted(StartupMachine m)
        {
        }

        public virtual void OnLicenseValidationFailed(StartupMachine m)
        {
        }

    }

    class PreInitState : StartupState
    {
        private PreInitState() { }

        /// <summary>
        /// A private constructor plus one static readonly instance makes each state a shared object
        /// with no per-machine data, and all context comes through the StartupMachine argument.
        /// </summary>
        private static readonly PreInitState mInstance = new PreInitState();

        public static PreInitState Instance
        {
            get
            {
                return mInstance;
            }
        }

        /// <summary>
        /// Only PreInitState starts service initialization; Init in any other state falls through
        /// to the empty base method.
        /// </summary>
        public override void Init(StartupMachine m)
        {
            kudu.StartupService.Instance.initialize();
        }

        public override void OnInitialized(StartupMachine m)
        {
            // Entering InitState is what makes Start, Stop, login and license validation take
            // effect.
            m.State = InitState.Instance; 
        }
    }

    class InitState : StartupState
    {
        private InitState() { }

        private static readonly InitState mInstance = new InitState();

        public static InitState Instance
        {
            get
            {
                return mInstance;
            }
        }

        public override void Login(StartupMachine m, kudu.LoginProfileItem profile, Dictionary<string, string> args)
        {
            base.Login(m, profile, args);
        }
       
        public override void CheckLicense(StartupMachine m, string key)
        {
            base.CheckLicense(m, key);
        }


        public override void Start(StartupMachine m, string user)
        {
            // Passes the user to the service, and StartedState is entered only when OnStarted
            // comes back.
            kudu.StartupService.Instance.start(user);
        }

        public override void Stop(StartupMachine m)
        {
            kudu.StartupService.Instance.stop();
        }
        
        public override void OnStarted(StartupMachine m)
        {
            m.State = StartedState.Instance;
        }

        public override void OnStopped(StartupMachine m)
        {
            // Stopping from InitState returns to PreInitState, so Init must run again before Start
            // does anything.
            m.State = PreInitState.Instance;
        }

        public override void OnLoginStarted(StartupMachine m)
        {
            m.State = LoginState.Instance;
        }

        public override void OnLicenseValidationStarted(StartupMachine m)
        {
            m.State = InitialCheckLicenseState.Instance;
        }
    }

    /// <summary>
    /// Held while a login is in progress; cancel, failure and success all return to InitState, so
    /// the outcome is not recorded in the state itself.
    /// </summary>
    class LoginState : StartupState
    {
        private LoginState() { }

        private static readonly LoginState mInstance = new LoginState();

        public static LoginState Instance
        {
            get
            {
                return mInstance;
            }
        }
        
        /// <summary>
        /// Stop is accepted mid-login, and OnStopped then goes to PreInitState rather than
        /// InitState.
        /// </summary>
        public override void Stop(StartupMachine m)
        {
            kudu.StartupService.Instance.stop();
        }

        public override void CancelLogin(StartupMachine m)
        {
            base.CancelLogin(m);
        }

        public override void OnStopped(StartupMachine m)
        {
            m.State = PreInitState.Instance;
        }

        public override void OnLoginCancelled(StartupMachine m)
        {
            m.State = InitState.Instance;
        }


        public override void OnLoginFailed(StartupMachine m)
        {
            m.State = InitState.Instance;
        }

        public override void OnLoginSucceeded(StartupMachine m)
        {
            m.State = InitState.Instance;
        }
    }

    /// <summary>
    /// Entered for a check begun in InitState, and both outcomes return there, so a failed
    /// validation still leaves Start available.
    /// </summary>
    class InitialCheckLicenseState : StartupState
    {
        private InitialCheckLicenseState() { }

        private static readonly InitialCheckLicenseState mInstance = new InitialCheckLicenseState();

        public static InitialCheckLicenseState Instance
        {
            get
            {
                return mInstance;
            }
        }

        public override void OnLicenseValidationCompleted(StartupMachine m)
        {
            m.State = InitState.Instance;
        }

        public override void OnLicenseValidationFailed(StartupMachine m)
        {
            m.State = InitState.Instance;
        }

    }

    /// <summary>
    /// Entered for a check begun in StartedState, and both outcomes return to StartedState, so the
    /// machine stays in the started branch whatever the result.
    /// </summary>
    class StartedCheckLicenseState : StartupState
    {
        private StartedCheckLicenseState() { }

        private static readonly StartedCheckLicenseState mInstance = new StartedCheckLicenseState();

        public static StartedCheckLicenseState Instance
        {
            get
            {
                return mInstance;
            }
        }

        public override void OnLicenseValidationCompleted(StartupMachine m)
        {
            m.State = StartedState.Instance;
        }

        public override void OnLicenseValidationFailed(StartupMachine m)
        {
            m.State = StartedState.Instance;
        }

    }

    /// <summary>
    /// Running state in which only Stop and a license check change anything; Start and Login
    /// requests here do not change the state.
    /// </summary>
    class StartedState : StartupState
    {
        private StartedState() { }

        private static readonly StartedState mInstance = new StartedState();

        public static StartedState Instance
        {
            get
            {
                return mInstance;
            }
        }


        public override void Stop(StartupMachine m)
        {
            kudu.StartupService.Instance.stop();
        }
        
        public override void OnStopped(StartupMachine m)
        {
            m.State = PreInitState.Instance;
        }

        public override void OnLicenseValidationStarted(StartupMachine m)
        {
            m.State = StartedCheckLicenseState.Instance;
        }

    }

}
