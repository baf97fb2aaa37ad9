// Stands in for NAnt and MSMQ: a queue is a folder, each file in it one message.
using System;
using System.IO;

namespace NAnt.Core
{
    public enum Level { Info }
    public interface IBuildListener { }
    public interface IBuildLogger : IBuildListener { void Flush(); }
    public class Project { public IBuildListener[] BuildListeners = new IBuildListener[ 0 ]; }
    public abstract class Task
    {
        public Project Project = new Project();
        protected abstract void ExecuteTask();
        /// <summary>
        /// Ignores level and prints to the console, unlike NAnt's Task.Log.
        /// </summary>
        public void Log( Level level , string message ) { Console.WriteLine( message ); }
        public void Execute() { ExecuteTask(); }
    }
}

namespace NAnt.Core.Attributes
{
    public class TaskNameAttribute : Attribute { public TaskNameAttribute( string name ) { } }
}

namespace System.Messaging
{
    public class MessageQueue : IDisposable
    {
        private string path;
        public MessageQueue( string path ) { this.path = path.Replace( '\\' , '/' ); }
        public static bool Exists( string path ) { return Directory.Exists( path.Replace( '\\' , '/' ) ); }
        /// <summary>
        /// Gives file paths, not Message objects as System.Messaging's GetAllMessages does.
        /// </summary>
        public string[] GetAllMessages() { return Directory.GetFiles( path ); }
        public void Dispose() { }
    }
}
