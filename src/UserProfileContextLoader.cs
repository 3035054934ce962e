/*
 * Context loader for the user profile. It adds only mediator bindings to the given context and
 * leaves services and commands untouched.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.framework.api;
using CoreNS;

namespace CoreNS {
public class UserProfileContextLoader : IContextLoader
{
  public void LoadServices(MVCSContext context)
  {
  }

  /// <summary>
  /// Each of the seven view types gets its own mediator, which a view of that type receives when it
  /// registers with the context.
  /// </summary>
  public void LoadMediators(MVCSContext context)
  {
    context.mediationBinder.Bind<UserProfileView>().To<UserProfileMediator>();
    context.mediationBinder.Bind<UserProfileDataView>().To<UserProfileDataMediator>();
    context.mediationBinder.Bind<UserProfileFriendsSummaryView>().To<UserProfileFriendsSummaryMediator>();
    context.mediationBinder.Bind<UserProfileButtonsView>().To<UserProfileButtonsMediator>();
    context.mediationBinder.Bind<UserProfileFriendsView>().To<UserProfileFriendsMediator>();
    context.mediationBinder.Bind<UserProfileMedalsView>().To<UserProfileMedalsMediator>();
    context.mediationBinder.Bind<UserProfileMedalRowView>().To<UserProfileMedalRowMediator>();    
  }

  public void LoadCommands(MVCSContext context)
  {
  }   
}
}
