/*
 * Stops the NAnt run with exit code -99 when the local private message queue exists and holds
 * messages, flushing build loggers first; a missing or empty queue lets the build continue.
 */
using System;
using System.Messaging;
using NAnt.Core;
using NAnt.Core.Attributes;
using Brarito.NAnt.Core;

namespace Brarito.NAnt.MessageQueuing.Tasks
{
    [TaskName("checkMessageQueueCount")]
    public class MessageQueueCountTask : TaskBase
    {
        private const string QUEUE_PATH = @".\private$\server.message.in";

        protected override void ExecuteTask()
        {
            if( MessageQueue.Exists( QUEUE_PATH ) )
            {
                using( MessageQueue mq = new MessageQueue( QUEUE_PATH ) )
                {
                    // GetAllMessages returns a snapshot of the queue, so messages are counted
                    // without being removed.
                    int count = mq.GetAllMessages().Length;
                    Log( Level.Info , string.Format( "There are {0} items in the queue" , count ) );
                    if( count > 0 )
                    {
                        Log( Level.Info , "Exiting upgrade since there are messages in the queue" );
                        // Environment.Exit ends the process immediately, so buffered logger output
                        // is flushed before it.
                        foreach( IBuildListener listener in Project.BuildListeners )
                        {
                            IBuildLogger logger = listener as IBuildLogger;
                            if( logger != null )
                                logger.Flush();
                        }
                        Environment.Exit( -99 );
                    }
                }
            }
        }
    }
}
