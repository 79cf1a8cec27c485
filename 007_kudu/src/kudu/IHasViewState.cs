/*
 * Lets any object carry an untyped view state that callers can read and replace.
 */
using System;
using System.Windows;

namespace kudu
{
    public interface IHasViewState
    {
       Object  ViewState { get; set; }
    }
}
