// Stand-in for Prism 8 (Prism.Core, not served here): the event aggregator. Subscribers are held weakly
// unless asked otherwise, and called on the publisher's thread or the UI thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> _eventos = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (_eventos)
            {
                if (!_eventos.TryGetValue(typeof(TEventType), out var evento))
                {
                    _eventos[typeof(TEventType)] = evento = new TEventType();
                }
                return (TEventType)evento;
            }
        }
    }

    /// <summary>
    /// Prism also offers BackgroundThread; this stub has only the publisher's thread and the UI
    /// thread.
    /// </summary>
    public enum ThreadOption
    {
        PublisherThread,
        UIThread
    }

    public abstract class EventBase
    {
        private class Assinatura
        {
            public ThreadOption Opcao;
            public Delegate Forte;
            public WeakReference Alvo;
            public MethodInfo Metodo;
            public Type Tipo;

            public Delegate Obter() =>
                Forte ?? (Alvo.Target is object alvo ? Delegate.CreateDelegate(Tipo, alvo, Metodo) : null);
        }

        private readonly List<Assinatura> _assinaturas = new List<Assinatura>();

        protected void Assinar(Delegate acao, ThreadOption opcao, bool manterVivo)
        {
            var assinatura = new Assinatura { Opcao = opcao, Tipo = acao.GetType(), Metodo = acao.Method };
            if (manterVivo || acao.Target == null)
            {
                assinatura.Forte = acao;
            }
            else
            {
                assinatura.Alvo = new WeakReference(acao.Target);
            }
            lock (_assinaturas)
            {
                _assinaturas.Add(assinatura);
            }
        }

        /// <summary>Calls every live subscriber as it asked; the ones whose target was collected are dropped.</summary>
        protected void Publicar<TAcao>(Action<TAcao> chamar) where TAcao : class
        {
            List<(ThreadOption Opcao, TAcao Acao)> vivas;
            lock (_assinaturas)
            {
                vivas = _assinaturas.Select(a => (a.Opcao, a.Obter() as TAcao)).ToList();
                _assinaturas.RemoveAll(a => a.Obter() == null);
            }
            foreach (var (opcao, acao) in vivas.Where(v => v.Acao != null))
            {
                if (opcao == ThreadOption.UIThread)
                {
                    Device.BeginInvokeOnMainThread(() => chamar(acao));
                }
                else
                {
                    chamar(acao);
                }
            }
        }
    }

    public class PubSubEvent : EventBase
    {
        /// <summary>
        /// Subscribe returns nothing, where Prism returns a SubscriptionToken for Unsubscribe and
        /// offers filter overloads; here a subscription ends only when its weakly held target is
        /// collected, and a strong one stays for good.
        /// </summary>
        public void Subscribe(Action action, ThreadOption threadOption = ThreadOption.PublisherThread, bool keepSubscriberReferenceAlive = false) =>
            Assinar(action, threadOption, keepSubscriberReferenceAlive);

        public void Publish() => Publicar<Action>(acao => acao());
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        public void Subscribe(Action<TPayload> action, ThreadOption threadOption = ThreadOption.PublisherThread, bool keepSubscriberReferenceAlive = false) =>
            Assinar(action, threadOption, keepSubscriberReferenceAlive);

        public void Publish(TPayload payload) => Publicar<Action<TPayload>>(acao => acao(payload));
    }
}
