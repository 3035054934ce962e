/*
 * Registers the chat feature with a StrangeIoC context: six chat service interfaces are bound to
 * concrete classes as singletons, twelve chat views are paired with mediators, and no commands are
 * added. The bindings only supply instances when something injects one of these interfaces or a
 * bound view registers. Each service binding is CrossContext, so other contexts that inject these
 * interfaces share the same single instance instead of creating their own.
 */
using strange.extensions.context.api;
using strange.extensions.context.impl;

namespace CoreNS
{
    public class ChatContextLoader : IContextLoader
    {
        public void LoadServices(MVCSContext context)
        {
            // ToSingleton plus CrossContext gives one instance per interface, reused by every
            // injection point here and in linked contexts; without CrossContext the binding would
            // stay local to this context.
            context.injectionBinder.Bind<IChatContainer>().To<ChatContainer>().ToSingleton().CrossContext();
            context.injectionBinder.Bind<IChatManager>().To<ChatManager>().ToSingleton().CrossContext();
            context.injectionBinder.Bind<IChatResolver>().To<ChatResolver>().ToSingleton().CrossContext();
            context.injectionBinder.Bind<IChatViewState>().To<ChatViewState>().ToSingleton().CrossContext();
            context.injectionBinder.Bind<IChatContainerRepository>().To<ChatContainerRepository>().ToSingleton().CrossContext();
            context.injectionBinder.Bind<IChatFactory>().To<ChatFactory>().ToSingleton().CrossContext();
        }

        public void LoadMediators(MVCSContext context)
        {
            // Each pair tells the mediation binder to create and attach the mediator when that
            // view registers, so a view with no pair here gets no mediator.
            context.mediationBinder.Bind<ChatWidgetView>().To<ChatWidgetMediator>();
            context.mediationBinder.Bind<ChatWidgetBarView>().To<ChatWidgetBarMediator>();
            context.mediationBinder.Bind<ChatConversationButtonView>().To<ChatConversationButtonMediator>();
            context.mediationBinder.Bind<ChatZoneView>().To<ChatZoneMediator>();
            context.mediationBinder.Bind<ChatConversationContainerView>().To<ChatConversationContainerMediator>();
            context.mediationBinder.Bind<ChatConversationView>().To<ChatConversationMediator>();
            context.mediationBinder.Bind<ChatMessageView>().To<ChatMessageMediator>();
            context.mediationBinder.Bind<ChatSendMessageInputView>().To<ChatSendMessageInputMediator>();
            context.mediationBinder.Bind<ChatNewZoneView>().To<ChatNewZoneMediator>();
            context.mediationBinder.Bind<ChatNewZonePlayerView>().To<ChatNewZonePlayerMediator>();
            context.mediationBinder.Bind<ChatFindPlayerInputView>().To<ChatFindPlayerInputMediator>();
            context.mediationBinder.Bind<ChatTagView>().To<ChatTagMediator>();
        }

        public void LoadCommands(MVCSContext context)
        {

        }
    }
}
