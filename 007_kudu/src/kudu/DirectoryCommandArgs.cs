/*
 * Defines the argument wrappers passed with directory commands. One carries a single object id,
 * one a set of guids, and one an entity to add or update plus the selected guids. DirectoryItem
 * owns a native handle and lists the property keys of a directory entry. The argument classes keep
 * exactly what their constructors receive, without copying or checking it. A null value or a
 * collection changed later by the caller therefore reaches the command as it is.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;

namespace kudu
{
    /// <summary>
    /// 有关目录对象请求命令的参数包装
    /// </summary>
    public class DirectoryObjectCommandArg
    {
        private string _oid;

        /// <summary>
        /// 目录对象请求命令的参数包装构造函数
        /// </summary>
        /// <param name="oid">命令作用到给定oid</param>
        public DirectoryObjectCommandArg(string oid)
        {
            // No null check; a null oid is stored and handed back unchanged by OID.
            _oid = oid;
        }

        /// <summary>
        /// 命令中包含的oid
        /// </summary>
        public string OID => _oid;
    }

    /// <summary>
    /// 有关多目录对象的命令参数包装
    /// </summary>
    public class DirectoryMultiObjectCommandArg
    {
        private Collection<string> _guids;

        /// <summary>
        /// 多目录对象命令参数包装构造函数
        /// </summary>
        /// <param name="guids">目录对象guids集合</param>
        public DirectoryMultiObjectCommandArg(Collection<string> guids)
        {
            // The caller's collection is stored by reference, so later Add or Remove calls on it
            // are visible through guids.
            _guids = guids;
        }

        /// <summary>
        /// 目录对象guids集合
        /// </summary>
        public Collection<string> guids => _guids;
    }

    /// <summary>
    /// 有目录更新或添加的命令参数包装
    /// </summary>
    public class DirectoryAddOrUpdateCommandArg
    {
        private Client.contacts.Entity _group;
        private Collection<string> _guids;

        /// <summary>
        /// 目录更新或添加命令参数包装构造函数
        /// </summary>
        /// <param name="group">要更新或添加的目录对象</param>
        /// <param name="guids">选中目录对象的guids</param>
        public DirectoryAddOrUpdateCommandArg(Client.contacts.Entity group, Collection<string> guids)
        {
            // Both values are stored as given; a null group or null guids is accepted and returned
            // by the properties.
            _group = group;
            _guids = guids;
        }

        /// <summary>
        /// 要更新或添加的目录对象
        /// </summary>
        public Client.contacts.Entity Group => _group;

        /// <summary>
        /// 选中目录对象的guids
        /// </summary>
        public Collection<string> guids => _guids;
    }

    /// <summary>
    /// 目录项描述信息
    /// </summary>
    public partial class DirectoryItem : IDisposable
    {
        /// <summary>
        /// 目录项属性枚举
        /// </summary>
        public enum PropertyEnum
        {
            /// <summary>
            /// Members are listed out of numeric order but cover each value from 0 to 13 exactly
            /// once. Casting any integer in that range therefore yields a named member, for example
            /// 7 gives Work.
            /// </summary>
            Department = 12,
            Jabber = 10,
            Title = 9,
            Fax = 8,
            SipUri = 6,
            Mobile = 5,
            Email = 4,
            Phone = 3,
            LastName = 2,
            FirstName = 1,
            DisplayName = 0,
            Guid = 13,
            Location = 11,
            Work = 7,
        }

        /// <summary>
        /// Released only when Dispose is called explicitly.
        /// </summary>
        private readonly UnmanagedHandle _handle;

        private void DisposeManaged()
        {
        }

        #region IDisposable Members

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // When disposing is false nothing is released, since the handle is a managed object
            // that may already have been finalized.
            if (disposing)
            {
                try
                {
                    DisposeManaged();
                }
                finally
                {
                    ((IDisposable)_handle).Dispose();
                }
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
