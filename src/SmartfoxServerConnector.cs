/*
 * Runs the app's SmartFox client as a Unity view: it creates the client, wires its events,
 * connects, logs in and sends requests. The library queues client events and delivers them only
 * when Update calls ProcessEvents each frame. Most handlers re-dispatch events as string-named
 * events on the context dispatcher, while extension responses and object messages go straight to
 * the mediator given in Init. A login made while a user is logged in is held until OnLogout
 * submits it. After Destroy, Connect does nothing.
 */
using System;
using System.Collections.Generic;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Managers;
using Sfs2X.Requests;
using Sfs2X.Util;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using UnityEngine;

namespace CoreNS
{
    public class SmartfoxServerConnector : View
    {
        /// <summary>
        /// Port used for the socket connection; Connect writes it over the server port read from
        /// sfsConfig.
        /// </summary>
        private const int SOCKET_PORT = 9933;
        private const int WEBSOCKET_PORT = 8888;
        private const int WEBSOCKET_WSS_PORT = 8843;
        /// <summary>
        /// Login waiting to be sent. SubmitLogin sets it, and SubmitPenddingLogin clears it after
        /// sending.
        /// </summary>
        private ILoginInfo penddingLoginInfo;

        private int connectionAttemps;
        /// <summary>
        /// Set by Destroy; once true, Connect returns at once.
        /// </summary>
        private bool isDestroyed;

        /// <summary>
        /// Public, and replaced by every CreateSmartfoxServerInstance call, so a reference held
        /// elsewhere may point to a discarded client.
        /// </summary>
        public SmartFox sfs;
        public ISmartfoxServerMediator sfsMediator;

        public IRoomManager RoomManager
        {
            get { return sfs.RoomManager; }
        }

        public User MySelf
        {
            get { return sfs.MySelf; }
        }

        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher dispatcher { get; set; }

        [Inject]
        public ISFSConfig sfsConfig { get; set; }

        [Inject]
        public IConnectionAliveManager connectionAliveManager { get; set; }

        [Inject]
        public ISystemStatus systemStatus { get; set; }
        [Inject]
        public IEncripter encripter {get;set;}
        [Inject]
        public ApplicationConfiguration appConfig {get;set;}
        [Inject]
        public INotificationManager notificationManager {get;set;}

        /// <summary>
        /// Must run before extension responses or object messages arrive, because those handlers
        /// forward to this mediator.
        /// </summary>
        public void Init(ISmartfoxServerMediator _extension)
        {
            sfsMediator = _extension;
            CreateSmartfoxServerInstance();
        }

        /// <summary>
        /// Builds a fresh client, which unhooks and disconnects any old one. It then fills
        /// ConfigData from sfsConfig, connects and dispatches CONNECTING; the result arrives later
        /// through OnConnection. Exceptions are logged, not rethrown.
        /// </summary>
        public void Connect()
        {
            if (isDestroyed) return;

            try
            {
                CreateSmartfoxServerInstance();

                // Returns without connecting when there is no client or the client is already
                // connected or connecting.
                if(null == sfs || sfs.IsConnected || sfs.IsConnecting)
                    return;

                ConfigData cfd = new ConfigData();

                cfd.Host = sfsConfig.ServerName();
                cfd.Port = sfsConfig.ServerPort();
                cfd.HttpsPort = sfsConfig.HttpsPort();
                cfd.HttpPort = sfsConfig.HttpPort();
                // This overrides the port set from sfsConfig above, so the socket always uses
                // SOCKET_PORT.
                cfd.Port = SOCKET_PORT;
                cfd.Zone = sfsConfig.ZoneName();

                sfs.Connect(cfd);
                dispatcher.Dispatch("CONNECTING");

                Log.Trace("Sfs Connect: " + sfsConfig.ServerName() + ":" + cfd.Port);
            }
            catch (Exception error)
            {
                Log.Trace("Connect Error: " + error.Message);
            }
        }

        /// <summary>
        /// Unhooks and disconnects any existing client before creating the next, so only the newest
        /// client raises events here. Any failure dispatches ON_CONNECTION_FAIL.
        /// </summary>
        public void CreateSmartfoxServerInstance()
        {
            try
            {
                if (sfs != null) DestroySfsObject();

                sfs = new SmartFox();

                if (Application.isWebPlayer || Application.isEditor)
                {
                    // In the web player or editor, Unity prefetches the socket policy from the
                    // configured server port with a 500 ms timeout.
                    if (!Security.PrefetchSocketPolicy(sfsConfig.ServerName(), sfsConfig.ServerPort(), 500))
                    { }
                }

                // Set debug to true to see debug output in the inspector
                sfs.Debug = false;

                // Each listener below runs on the Unity main thread, during the ProcessEvents call
                // in Update.
                sfs.AddEventListener(SFSEvent.CONNECTION, OnConnection);
                sfs.AddEventListener(SFSEvent.CRYPTO_INIT, OnCriptInit);
                sfs.AddEventListener(SFSEvent.CONNECTION_LOST, OnConnectionLost);
                sfs.AddEventListener(SFSEvent.LOGIN, OnLogin);
                sfs.AddEventListener(SFSEvent.LOGOUT, OnLogout);
                sfs.AddEventListener(SFSEvent.USER_ENTER_ROOM, OnUserEnterRoom);
                sfs.AddEventListener(SFSEvent.USER_EXIT_ROOM, OnUserExitRoom);

                sfs.AddEventListener(SFSEvent.ROOM_JOIN, OnRoomJoin);
                sfs.AddEventListener(SFSEvent.ROOM_VARIABLES_UPDATE, OnRoomVariablesUpdate);
                sfs.AddEventListener(SFSEvent.ROOM_JOIN_ERROR, OnRoomJoinError);
                sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, OnExtensionResponse);
                sfs.AddEventListener(SFSEvent.OBJECT_MESSAGE, OnObjectMessage);
                
                sfs.AddEventListener(SFSEvent.LOGIN_ERROR, OnLoginError);
                sfs.AddEventListener(SFSEvent.PING_PONG, OnPingPong);
                sfs.AddEventListener(SFSEvent.MODERATOR_MESSAGE, OnModeratorMessage);
            }
            catch (Exception)
            {
                dispatcher.Dispatch("ON_CONNECTION_FAIL");
            }
        }

        /// <summary>
        /// The success flag of the CONNECTION event picks ON_CONNECTION or ON_CONNECTION_FAIL, and
        /// the event is passed along either way.
        /// </summary>
        public void OnConnection(BaseEvent evt)
        {
            bool success = (bool)evt.Params["success"];

            ISystemStatusChangeAware systemStatusChangeAware = (ISystemStatusChangeAware)systemStatus;
            systemStatusChangeAware.UpdateNetworkLag(50);

            if (success)
            {
                Log.Trace("Connection Success");
                dispatcher.Dispatch("ON_CONNECTION", evt);
            }
            else
            {
                Log.Trace("Connection Fail");
                dispatcher.Dispatch("ON_CONNECTION_FAIL", evt);
            }

        }

        /// <summary>
        /// Crypto initialization reports through the same two events as a plain connection.
        /// </summary>
        public void OnCriptInit(BaseEvent evt)
        {
            bool success = (bool)evt.Params["success"];

            ISystemStatusChangeAware systemStatusChangeAware = (ISystemStatusChangeAware)systemStatus;
            systemStatusChangeAware.UpdateNetworkLag(50);

            if (success) dispatcher.Dispatch("ON_CONNECTION", evt);
            else dispatcher.Dispatch("ON_CONNECTION_FAIL", evt);
        }

        /// <summary>
        /// Silently drops the request when disconnected, or when not logged in unless the request
        /// is a login or logout. Every sent request is reported to the connection-alive manager,
        /// and any exception is discarded.
        /// </summary>
        public void Send(IRequest request)
        {
            try
            {
                if (!sfs.IsConnected) return;

                bool isLoginOperation = request is LogoutRequest || request is LoginRequest;
                if (!IsLogged() && !isLoginOperation) return;

                sfs.Send(request);
                connectionAliveManager.NotifyRequestSentToServer();
            }
            catch { }
        }
        
        /// <summary>
        /// Logged in means connected with a MySelf user set.
        /// </summary>
        private bool IsLogged(){
            return sfs.IsConnected && null != sfs.MySelf;
        }

        public void OnRoomVariablesUpdate(BaseEvent evt)
        {
            List<String> changedVars = (List<String>)evt.Params["changedVars"];
        }

        /// <summary>
        /// Each moderator message becomes a moderator notification.
        /// </summary>
        public void OnModeratorMessage(BaseEvent evt)
        {
            string message = (string)evt.Params["message"];
            notificationManager.PushModeratorNotification(new ModeratorNotification(message));
        }
        
        /// <summary>
        /// True only when connected and at least one room is joined.
        /// </summary>
        public bool amIInARoom()
        {
            return sfs.IsConnected && sfs.JoinedRooms.Count > 0;
        }

        public void Disconnect()
        {
            sfs.Disconnect();
        }

        public void Destroy()
        {
            isDestroyed = true;
            DestroySfsObject();
        }

        /// <summary>
        /// With no logged-in user the login goes out now. Otherwise a logout is sent, and OnLogout
        /// submits the stored login.
        /// </summary>
        public void SubmitLogin(ILoginInfo loginInfo)
        {
            penddingLoginInfo = loginInfo;

            if (null == MySelf) SubmitPenddingLogin();
            else Send(new LogoutRequest());
        }

        public bool IsConnected()
        {
            if (null == sfs) return false;
            return sfs.IsConnected;
        }

        /// <summary>
        /// Does nothing without a pending login. Password, session token and client version go
        /// through the encripter; the device type is sent as is.
        /// </summary>
        private void SubmitPenddingLogin()
        {   
            if(null == penddingLoginInfo) return;

            ISFSObject extraParams = SfsFactory.Create();
            extraParams.PutUtfString ("password", encripter.Encode(penddingLoginInfo.Password));
            extraParams.PutUtfString ("sessiontoken", encripter.Encode(penddingLoginInfo.SessionToken));
            extraParams.PutUtfString ("device", penddingLoginInfo.Device.Type);
            extraParams.PutUtfString ("clientversion", encripter.Encode(appConfig.AppVersion));

            // Username and password are also passed directly to LoginRequest, with an empty zone
            // string.
            Send(new LoginRequest(penddingLoginInfo.Username, penddingLoginInfo.Password, string.Empty, extraParams));
            // Cleared after sending so that a later logout does not repeat this login.
            penddingLoginInfo = null;
        }

        /// <summary>
        /// Starts the lag monitor, whose PING_PONG events feed OnPingPong, then dispatches
        /// ON_LOGIN.
        /// </summary>
        public void OnLogin(BaseEvent evt)
        {
            sfs.EnableLagMonitor(true, 4, 2);
            dispatcher.Dispatch("ON_LOGIN", evt);
        }

        public void OnLogout(BaseEvent evt)
        {
            SubmitPenddingLogin();
        }

        /// <summary>
        /// The reason is logged at once, but ON_CONNECTION_LOST is deferred through MyTimer instead
        /// of being dispatched inside the event callback.
        /// </summary>
        public void OnConnectionLost(BaseEvent evt)
        {
            Log.Trace("Connection was lost, Reason: " + (string)evt.Params["reason"]);

            MyTimer.Defer(delegate
            {
                dispatcher.Dispatch("ON_CONNECTION_LOST");
            });
        }

        public void OnLoginError(BaseEvent evt)
        {
            Log.Trace("Login error: " + (string)evt.Params["errorMessage"]);
            dispatcher.Dispatch("ON_LOGIN_ERROR", evt);
        }
        
        /// <summary>
        /// The lagValue of each ping reply updates the system status.
        /// </summary>
        public void OnPingPong(BaseEvent evt)
        {
            ISystemStatusChangeAware systemStatusChangeAware = (ISystemStatusChangeAware)systemStatus;
            systemStatusChangeAware.UpdateNetworkLag((int)evt.Params["lagValue"]);
        }

        /// <summary>
        /// Listeners are removed before disconnecting, so the old client's disconnect never reaches
        /// this object's handlers.
        /// </summary>
        private void DestroySfsObject()
        {
            sfs.RemoveAllEventListeners();
            sfs.Disconnect();
        }

        void Update()
        {
            // As Unity is not thread safe, we process the queued up callbacks on every frame
            if (sfs != null)
            {
                sfs.ProcessEvents();
            }
        }

        /// <summary>
        /// On quit, an open or opening connection is closed.
        /// </summary>
        void OnApplicationQuit()
        {
            if (sfs != null)
            {
                if (sfs.IsConnected || sfs.IsConnecting)
                {
                    sfs.Disconnect();
                }
            }
        }

        /// <summary>
        /// Forwards the raw event as ON_JOIN_ROOM.
        /// </summary>
        private void OnRoomJoin(BaseEvent evt)
        {
            Room room = (Room)evt.Params["room"];
            
            dispatcher.Dispatch("ON_JOIN_ROOM", evt);
            
        }

        void OnUserExitRoom(BaseEvent evt)
        {
            dispatcher.Dispatch("ON_USER_EXIT_ROOM", evt);
        }

        void OnUserEnterRoom(BaseEvent evt)
        {
            dispatcher.Dispatch("ON_USER_ENTER_ROOM", evt);
        }

        void OnRoomJoinError(BaseEvent evt)
        {

        }

        /// <summary>
        /// Extension responses bypass the dispatcher and go to the mediator set in Init.
        /// </summary>
        void OnExtensionResponse(BaseEvent evt)
        {
            sfsMediator.OnExtensionResponse(evt);
        }

        void OnObjectMessage(BaseEvent evt)
        {
            sfsMediator.OnObjectMessage(evt);
        }

    }
}
