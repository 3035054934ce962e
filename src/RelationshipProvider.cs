/*
 * Buffers friend-list queries, asks the server for each player's friends through the dispatcher,
 * and resolves waiting requests as friend lists come back through AddUserFriends. Single-player
 * requests finish on the first list that matches. Group requests finish once every member's list
 * has arrived.
 */
using System;
using System.Collections.Generic;
using strange.extensions.context.api;
using strange.extensions.dispatcher.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class RelationshipProvider : IRelationshipProvider, IRelationshipAggregator
	{
		private List<RelationshipBufferRequest> buffer;

		private List<AreAllFriendsBufferRequest> areAllFriendsbuffer;

		[Inject(ContextKeys.CONTEXT_DISPATCHER)]
		public IEventDispatcher dispatcher { get; set; }

		public RelationshipProvider()
		{
			buffer = new List<RelationshipBufferRequest>();
			areAllFriendsbuffer = new List<AreAllFriendsBufferRequest>();
		}

		public void RequestPlayerFriendIds(IPlayer player, UserFriendCallback callback)
		{
			buffer.Add(new RelationshipBufferRequest(player, callback));
			RequestUserFriendsToServer(player);
		}

		/// <summary>
		/// Finished requests are collected first and removed after both loops, because removing
		/// from a List during its ForEach throws.
		/// </summary>
		public void AddUserFriends(IUserFriends userFriends)
		{
			List<RelationshipBufferRequest> requestToRemove = new List<RelationshipBufferRequest>();
			List<AreAllFriendsBufferRequest> allFriendsrequestToRemove = new List<AreAllFriendsBufferRequest>();
			buffer.ForEach(delegate(RelationshipBufferRequest request)
			{
				if (InvokeCallback(request, userFriends))
				{
					requestToRemove.Add(request);
				}
			});
			areAllFriendsbuffer.ForEach(delegate(AreAllFriendsBufferRequest request)
			{
				if (InvokeAreAllFriendsCallback(request, userFriends))
				{
					allFriendsrequestToRemove.Add(request);
				}
			});
			requestToRemove.ForEach(delegate(RelationshipBufferRequest request)
			{
				buffer.Remove(request);
			});
			allFriendsrequestToRemove.ForEach(delegate(AreAllFriendsBufferRequest request)
			{
				areAllFriendsbuffer.Remove(request);
			});
		}

		/// <summary>
		/// One server request is dispatched for each player in the group.
		/// </summary>
		public void AreAllPlayerFriends(List<IPlayer> players, AreAllFriendsCallback callback)
		{
			areAllFriendsbuffer.Add(new AreAllFriendsBufferRequest(players, callback));
			players.ForEach(RequestUserFriendsToServer);
		}

		/// <summary>
		/// Only single-player requests are dropped; group requests stay buffered.
		/// </summary>
		public void ClearBuffer()
		{
			buffer.Clear();
		}

		private void RequestUserFriendsToServer(IPlayer player)
		{
			dispatcher.Dispatch("REQUEST_PLAYER_FRIENDS", player);
		}

		/// <summary>
		/// A throwing callback still counts as handled, so the request is removed rather than
		/// retried.
		/// </summary>
		private bool InvokeCallback(RelationshipBufferRequest request, IUserFriends userFriends)
		{
			if (!request.Matches(userFriends))
			{
				return false;
			}
			try
			{
				request.Callback(userFriends);
			}
			catch (Exception)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// The list is stored before the readiness check, so the final arriving list completes the
		/// group in the same call.
		/// </summary>
		private bool InvokeAreAllFriendsCallback(AreAllFriendsBufferRequest request, IUserFriends userFriends)
		{
			request.AddUserFriends(userFriends);
			if (!request.Matches())
			{
				return false;
			}
			try
			{
				request.Invoke();
			}
			catch (Exception)
			{
				return true;
			}
			return true;
		}
	}
}
