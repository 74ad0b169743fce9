/*
 * Sends text commands to the VICE remote monitor over a local TCP connection, one at a time from a
 * queue. Methods such as AttachFloppy or TapeControl enqueue commands, and Update dequeues one
 * when messageStatus is 0 and at least a second has passed. SendMonitorCommand then opens a
 * connection if needed and writes the command. A background thread reads the replies and moves
 * messageStatus from 2 to 3 to 4, then closes the socket and resets the status to 0, so each
 * command normally gets its own connection. SafelyCloseRemoteMonitor detaches media and waits for
 * the queue to drain before dropping the connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Net.Sockets;
using System.Text;
using UnityEngine;


/*
 * VICE binaries must be installed for this to work.
 * 
 */
public class ViceMonitorClient : MonoBehaviour
{
    public GameController gameController;

    TcpClient socketConnection;
    Thread clientReceiveThread;
    /// <summary>
    /// Port the reader thread connects to on 127.0.0.1.
    /// </summary>
    private static readonly int PORT = 6511;

    private static readonly string NEW_LINE = "\r\n";
    private static readonly string CMD_EXIT = "exit" + NEW_LINE;
    private static bool remoteMonitorOn = false;

    /// <summary>
    /// State of a command cycle: 0 idle, 1 dequeued and being sent, 2 written, 3 first reply read,
    /// 4 second reply read; the reader thread resets it to 0 when the connection closes or fails.
    /// </summary>
    public int messageStatus;
    /// <summary>
    /// The static queue and timer are shared by all instances; InitMessageQueue replaces the queue,
    /// which drops any pending commands.
    /// </summary>
    private static Queue<string> messageQueue;
    private static float queueTimer = 0.0f;
    private static readonly float QUEUE_TIMER_DELAY = 1.0f; 

    void Start()
    {
        this.InitMessageQueue();
    }

    public void InitMonitorClient()
    {
        clientReceiveThread = null;
        socketConnection = null;
        this.InitMessageQueue();
    }

    public void InitMessageQueue()
    {
        messageStatus = 0;
        messageQueue = new Queue<string>();
    }

    private void Update()
    {
        if (messageQueue.Count == 0)
        {
            return;
        }

        // Time.fixedTime paces the sends: a command dequeued at 10.0 s keeps the next one waiting
        // until the status is back to 0 and the time passes 11.0 s.
        if (messageStatus == 0 && queueTimer < Time.fixedTime)
        {
            messageStatus = 1;
            queueTimer = Time.fixedTime + QUEUE_TIMER_DELAY;
            string message = messageQueue.Dequeue();
            StartCoroutine(SendMonitorCommand(message));
        }
    }

    public void CloseRemoteMonitor()
    {
        this.InitMessageQueue();
        remoteMonitorOn = false;
        // Aborting the reader thread and dropping the socket reference ends the connection without
        // waiting for pending replies.
        if (clientReceiveThread != null)
            clientReceiveThread.Abort();
        socketConnection = null;
    }

    public IEnumerator SafelyCloseRemoteMonitor()
    {
        // Passing true queues detach commands but keeps the attached flags, so the images stay on
        // the command line for the next power-on.
        this.DetachFloppy(true);
        this.DetachTape(true);
        // Waits up to 3.5 seconds for the queue to empty and the last cycle to finish, then up to
        // 1.5 seconds for the socket to be released.
        float timer = Time.fixedTime + 3.5f;
        yield return new WaitUntil(delegate () {
            return (messageStatus == 0 && messageQueue.Count == 0) || timer < Time.fixedTime;
        });
        CloseRemoteMonitor();
        timer = Time.fixedTime + 1.5f;
        yield return new WaitUntil(delegate () {
            return (socketConnection == null) || timer < Time.fixedTime;
        });
        Debug.Log("SafelyCloseRemoteMonitor - done");
    }

    public void AttachFloppy(MediaFile floppy)
    {
        gameController.props.SetMachineProp(Properties.PropName.DISK1_ATTACHED, "" + true);
        if (gameController.machineState.machinePowerOn)
        {
            // The flag is saved even when the machine is off, and the image then goes in through
            // the startup arguments; a path D:/g/a.d64 gives attach "D:/g/a.d64" 8 followed by
            // CRLF.
            string cmd = "attach \"" + floppy.fileFullpath + "\" 8" + NEW_LINE;
            Debug.Log("attachFloppy command: " + cmd);
            messageQueue.Enqueue(cmd);
        }
    }

    public void DetachFloppy()
    {
        this.DetachFloppy(false);
    }
    private void DetachFloppy(bool shutdown)
    {
        if (gameController.props.IsMachinePropTrue(Properties.PropName.DISK1_ATTACHED) == false)
        {
            return;
        }
        if (shutdown == false)
        {
            gameController.props.SetMachineProp(Properties.PropName.DISK1_ATTACHED, "" + false);            
        }
        if (gameController.machineState.machinePowerOn)
        {
            string cmd = "detach 8" + NEW_LINE;
            messageQueue.Enqueue(cmd);
        }
    }
    
    public void AttachPrg(MediaFile mediaFile)
    {        
        if (gameController.machineState.machinePowerOn)
        {
            Debug.Log("AttachPrg: " + mediaFile.filename);
            // Queues a monitor load of the file's full path; a coroutine shows the info text once
            // messageStatus is back at 0.
            string cmd = "load \"" + mediaFile.fileFullpath + "\" 0" + NEW_LINE;
            Debug.Log("AttachPrg command: " + cmd);
            messageQueue.Enqueue(cmd);
            StartCoroutine(this.SetInfoTextWhenCommandSend("PRG-file injected into memory"));

        }
    }

    public void AttachPrgAfterReset(MediaFile mediaFile)
    {
        if (gameController.machineState.machinePowerOn)
        {
            Debug.Log("AttachPrg: " + mediaFile.filename);
            string reset = "reset 0" + NEW_LINE;
            string cmd = "load \"" + mediaFile.fileFullpath + "\" 0" + NEW_LINE;
            Debug.Log("AttachPrg command: " + cmd);
            // The reset is queued now, and the load only after the status is back at 0 and 2.5
            // more seconds pass, so the load is queued after the reset.
            messageQueue.Enqueue(reset);
            StartCoroutine(this.SendMonitorCommandAfterDelay(cmd, 2.5f));
        }
    }

    private IEnumerator SendMonitorCommandAfterDelay(string message, float delay)
    {
        yield return new WaitUntil(delegate ()
        {
            return messageStatus == 0;
        });
        yield return new WaitForSeconds(delay);
        messageQueue.Enqueue(message);
    }

    public void AttachTape(MediaFile mediaFile)
    {
        // A tape already flagged attached is left alone; a second attach is ignored until
        // DetachTape clears the flag.
        if (gameController.props.IsMachinePropTrue(Properties.PropName.TAPE1_ATTACHED) == true)
        {
            return;
        }
        gameController.props.SetMachineProp(Properties.PropName.TAPE1_ATTACHED, "" + true);
        if (gameController.machineState.machinePowerOn)
        {
            string cmd = "attach \"" + mediaFile.fileFullpath + "\" 1" + NEW_LINE;
            messageQueue.Enqueue(cmd);
        }
    }

    public void DetachTape()
    {
        this.DetachTape(false);
    }

    private void DetachTape(bool shutdown)
    {
        if (gameController.props.IsMachinePropTrue(Properties.PropName.TAPE1_ATTACHED) == false)
        {
            return;
        }        
        if (shutdown == false)
        {
            gameController.props.SetMachineProp(Properties.PropName.TAPE1_ATTACHED, "" + false);
        }
        if (gameController.machineState.machinePowerOn)
        {
            string cmd = "detach 1" + NEW_LINE;
            messageQueue.Enqueue(cmd);
        }
    }
    
    public void TapePressStop()
    {
        TapeControl(0);
    }

    public void TapePressPlay()
    {
        TapeControl(1);
    }

    public void TapePressffwd()
    {
        TapeControl(2);
    }

    public void TapePressRew()
    {
        TapeControl(3);
    }

    public void TapePressRec()
    {
        TapeControl(4);
    }

    public void TapeReset()
    {
        TapeControl(5);
    }

    public void TapeResetCounter()
    {
        TapeControl(6);
    }

    /// <summary>
    /// Sends the numeric tape control code: TapePressPlay queues tapectrl 1 followed by CRLF, and
    /// TapeResetCounter sends code 6.
    /// </summary>
    private void TapeControl(int cmd)
    {
        if (gameController.machineState.machinePowerOn)
        {
            string message = "tapectrl " + cmd + NEW_LINE;
            messageQueue.Enqueue(message);
        }
    }

    public void ConnectControlPortJoy(int deviceId, int port, bool attach)
    {
        if (gameController.machineState.machinePowerOn)
        {
            Debug.LogFormat("ConnectControlPortJoy, deviceId: {0}, port: {1}, attach: {2}", deviceId, port, attach);
            // Ports other than 1 and 2 are ignored, and nothing is sent while the machine is off.
            switch (port)
            {
                case 1:
                    ConnectControlPort1Joy(deviceId, attach);
                    break;
                case 2:
                    ConnectControlPort2Joy(deviceId, attach);
                    break;
            }

        }
    }

    private void ConnectControlPort1Joy(int deviceId, bool attach)
    {
        // Sets the JoyDevice1 resource to the device id, so 4 gives resset "JoyDevice1" "4"; a
        // detach sets it to 0. The attach state is recorded before the command is queued.
        string cmd = "resset \"JoyDevice1\" \"" + deviceId + "\"" + NEW_LINE;
        if (attach == false)
        {
            cmd = "resset \"JoyDevice1\" \"0\"" + NEW_LINE;
        }
        this.gameController.machineState.gameController1Attached = attach;
        messageQueue.Enqueue(cmd);
    }

    private void ConnectControlPort2Joy(int deviceId, bool attach)
    {
        // Works like port 1, but for the JoyDevice2 resource and the second controller flag.
        string cmd = "resset \"JoyDevice2\" \"" + deviceId + "\"" + NEW_LINE;
        if (attach == false)
        {
            cmd = "resset \"JoyDevice2\" \"0\"" + NEW_LINE;
        }
        this.gameController.machineState.gameController2Attached = attach;
        messageQueue.Enqueue(cmd);
    }
      
    private void ConnectToTcpServer()
    {
        try
        {            
            // A background thread keeps a blocking connect or read off Unity's main thread and
            // does not keep the process alive on quit.
            clientReceiveThread = new Thread(new ThreadStart(ListenForData))
            {
                IsBackground = true
            };
            clientReceiveThread.Start();
            Debug.Log("New clientReceiveThread started. clientReceiveThread.Id: " + clientReceiveThread.ManagedThreadId);
        }
        catch (Exception e)
        {
            Debug.Log("On client connect exception " + e);
        }
    }

    private void ListenForData()
    {
        try
        {
            // The connect happens on this thread; remoteMonitorOn turns true only once the stream
            // is open, and SendMonitorCommand waits for that.
            socketConnection = new TcpClient("127.0.0.1", PORT);
            int receivedBytes = 1024;
            Byte[] bytes = new Byte[receivedBytes];
            using (NetworkStream stream = socketConnection.GetStream()) {
                remoteMonitorOn = true;                
                // Reads until the flag is cleared, the second reply after a write arrives (status
                // 4), or the server closes the stream (Read returns 0).
                while (remoteMonitorOn && messageStatus != 4 && (receivedBytes = stream.Read(bytes, 0, bytes.Length)) != 0)
                {
                    byte[] data = new byte[receivedBytes];
                    Array.Copy(bytes, 0, data, 0, receivedBytes);
                    string responseData = Encoding.ASCII.GetString(data);
                    // Replies that arrive while the status is 1 change nothing; the first read
                    // after a write moves 2 to 3, and the next moves 3 to 4 and ends the loop.
                    if (messageStatus == 2)
                    {                        
                        Debug.LogFormat("VICE remote monitor send acknowledged: [{0}]", responseData);
                        messageStatus = 3;
                    } else if (messageStatus == 3)
                    {                        
                        Debug.LogFormat("VICE remote monitor response: [{0}]", responseData);
                        messageStatus = 4;
                    }
                    if (responseData.Contains("Failed"))
                    {
                        Debug.Log("VICE remote monitor response fail pass...");
                    }
                    Thread.Sleep(10);
                }
                remoteMonitorOn = false;
            }
        }
        catch (Exception ex) when (ex is SocketException || ex is System.IO.IOException){
            remoteMonitorOn = false;
            this.messageStatus = 0;
            Debug.Log("SocketListener Socket exception: " + ex);
        } 
        // After the loop the socket is closed and nulled, so the next SendMonitorCommand opens a
        // fresh connection.
        if (remoteMonitorOn == false && socketConnection != null)
        {
            Debug.Log("VICE remote monitor close socket connection.");
            socketConnection.Close();
            socketConnection.Dispose();
            socketConnection = null;
            messageStatus = 0;
        }
    }

    private IEnumerator SendMonitorCommand(string message)
    {
        // Opens a connection only when none exists; the wait below then holds until the reader
        // thread has its stream open.
        if (socketConnection == null)
        {
            ConnectToTcpServer();
        }
        // Wait until the remote monitor on flag is true.                
        yield return new WaitUntil(delegate ()
        {
            return remoteMonitorOn;
        });        
        NetworkStream stream = null;
        try
        {
            stream = socketConnection.GetStream();
        } catch (SocketException e)
        {
            Debug.Log("Socket exception: " + e);
        }        
        float timer = Time.fixedTime + 1.0f;
        // Waits at most one second for a writable stream; only a successful write moves the status
        // to 2.
        yield return new WaitUntil(delegate ()
        {
            return stream.CanWrite || timer < Time.fixedTime;
        });
        try
        {
            if (stream.CanWrite)
            {
                // The command is encoded as UTF-8, while the reader thread decodes replies as
                // ASCII.
                byte[] clientMessageAsByteArray = Encoding.UTF8.GetBytes(message);
                stream.Write(clientMessageAsByteArray, 0, clientMessageAsByteArray.Length);
                Debug.Log("Commands sent to VICE remote monitor:" + message);
                stream.Flush();
                this.messageStatus = 2;
            }
        }
        catch (SocketException e)
        {
            Debug.Log("Socket exception: " + e);
        }        
    }

    private IEnumerator SetInfoTextWhenCommandSend(string msg)
    {
        // Shows the message only after the command cycle returns to idle.
        yield return new WaitUntil(delegate ()
        {
            return messageStatus == 0;
        });
        gameController.footerLogger.SetInfoText(msg);
    }
}
