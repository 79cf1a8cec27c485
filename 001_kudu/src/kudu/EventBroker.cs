/*
 * Base classes for ICommand implementations: Command<CmdArgType> takes a typed argument and
 * BasicCommand ignores its argument. The interface methods forward to public virtual Execute and
 * CanExecute overloads. By default these do nothing and return false, so a subclass overrides them
 * to give the command any behavior. CanExecuteChanged has empty accessors, so handlers are never
 * stored or raised. Defining DEBUG at the top keeps the Debug.Assert in Command's Execute compiled
 * in.
 */
#define DEBUG
using System;
using System.Windows.Input;
using System.Diagnostics;
using System.Runtime.InteropServices;
namespace kudu
{
    public class ConvertCommand
    {
        public ConvertCommand()
        {

        }

    }

    public partial class Command<CmdArgType> : ICommand, IDisposable
    {
        virtual public event EventHandler CanExecuteChanged { add { } remove { } }

        /// <summary>
        /// Always false here, and CanExecute does not read it.
        /// </summary>
        virtual public bool CanExecuteAsProperty { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }


        virtual public void Execute(CmdArgType parameter_) {}

        void ICommand.Execute(object parameter_)
        {
            // An argument of another type throws InvalidCastException here, and a null for a
            // non-nullable value type throws NullReferenceException. The assert below is therefore
            // reached only when the argument is null.
            CmdArgType parm_ = (CmdArgType)parameter_;
            if (parm_ != null)
            {
                Execute(parm_);
            }
            else
            {
                Debug.Assert(false, "Incorrect argument type: " + parameter_?.GetType());
            }
        }

        /// <summary>
        /// An argument of another type leaves the command disabled; with none, as a menu asks
        /// before its entry is given an argument, the command's own guard decides.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ICommand.CanExecute(object parameter_)
        {
            if (parameter_ is CmdArgType parm_)
            {
                return CanExecute(parm_);
            }
            // default(CmdArgType) is null for reference types and zero for numeric ones: with
            // CmdArgType int, a null argument asks CanExecute(0).
            return parameter_ == null && CanExecute(default(CmdArgType));
        }

        [return: MarshalAs(UnmanagedType.U1)]
        virtual public Boolean CanExecute(CmdArgType parameter_)
        {
            return false;
        }

        private void DestroyCommand()
        {
        }
        private void FinalizeCommand()
        {
        }
        protected Command() { }
        /// <summary>
        /// Both branches call empty methods, so disposal releases nothing unless a subclass
        /// overrides this.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ad)
        {
            if (ad)
            {
                DestroyCommand();
            }
            else
            {
                FinalizeCommand();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }



    public class BasicCommand : System.Windows.Input.ICommand, System.IDisposable
    {

        void System.Windows.Input.ICommand.Execute(object obj)
        {
            Execute();
        }

        virtual public void Execute()
        {
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        bool System.Windows.Input.ICommand.CanExecute(object obj)
        {
            // The argument from the caller is ignored, and the parameterless CanExecute decides.
            bool ad = CanExecute();
            return ad;
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        virtual public bool CanExecute()
        {
            return false;
        }


        virtual public event EventHandler CanExecuteChanged { add { } remove { } }

        virtual public bool CanExecuteAsProperty { [return: MarshalAs(UnmanagedType.U1)] get { return false; } }

        private void DestroyCommand()
        {
        }
        private void FinalizeCommand()
        {
        }
        protected BasicCommand() { }
        /// <summary>
        /// As in Command, both paths are empty until a subclass overrides this method.
        /// </summary>
        protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ad)
        {
            if (ad)
            {
                DestroyCommand();
            }
            else
            {
                FinalizeCommand();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

}
