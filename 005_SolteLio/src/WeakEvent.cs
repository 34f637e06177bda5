/*
 * Subscribes a handler to an event through the caller's add and remove delegates, so that the
 * event source never holds the returned subscription strongly. The source's delegate points at a
 * Proxy. The Proxy reaches its Subscription only through a weak reference, while the Subscription
 * holds the handler and the Proxy strongly. Once the caller lets go of the returned object, either
 * its finalizer or the next raised event unhooks the Proxy from the source.
 */
using System;
using PostSharp.Patterns.Contracts;

namespace SolteLio
{
  public static class WeakEvent
  {
    public static IDisposable Subscribe<T>(
      [NotNull] Action<EventHandler<T>> add,
      [NotNull] Action<EventHandler<T>> remove,
      [NotNull] EventHandler<T> handler)
      where T : EventArgs
    {
      // Builds the Subscription first, then the Proxy from it, and returns only the Subscription.
      // After that, the Proxy stays reachable only through the source's delegate and the
      // Subscription's field.
      return GuardExtensions.Get(
        GuardExtensions.New(
          Guard.New(() => new Subscription<T>(handler)),
          (Subscription<T> x) => Tuple.Create(x, new Proxy<T>(add, remove, x))),
        (Tuple<Subscription<T>, Proxy<T>> x) => x.Item1);
    }
    
    /// <summary>
    /// This overload wires plain EventHandler events in the same way as the generic one.
    /// </summary>
    public static IDisposable Subscribe(
      [NotNull] Action<EventHandler> add,
      [NotNull] Action<EventHandler> remove,
      [NotNull] EventHandler handler)
    {
      return GuardExtensions.Get(
        GuardExtensions.New(
          Guard.New(() => new Subscription(handler)),
          (Subscription x) => Tuple.Create(x, new Proxy(add, remove, x))),
        (Tuple<Subscription, Proxy> x) => x.Item1);
    }
    
    private class Subscription<T> : DisposableObject where T : EventArgs
    {
      private readonly EventHandler<T> _handler;
      /// <summary>
      /// This is the strong link back to the Proxy, set from the Proxy constructor. It is null
      /// until then, which is why OnDisposing uses the null-conditional call.
      /// </summary>
      private Proxy<T> _proxy;
      
      public Subscription(EventHandler<T> handler)
      {
        _handler = handler;
      }
      
      protected override void OnDisposing()
      {
        _proxy?.Remove();
        
        base.OnDisposing();
      }
      
      /// <summary>
      /// Runs when the caller drops the subscription without disposing it, so the Proxy is still
      /// unhooked, in that case on the finalizer thread.
      /// </summary>
      ~Subscription()
      {
        Dispose();
      }
      
      public void OnEvent(object sender, T e)
      {
        _handler(sender, e);
      }
      
      public void SetProxy(Proxy<T> value)
      {
        _proxy = value;
      }
    }
    
    private class Subscription : DisposableObject
    {
      private readonly EventHandler _handler;
      private Proxy _proxy;
      
      public Subscription(EventHandler handler)
      {
        _handler = handler;
      }
      
      protected override void OnDisposing()
      {
        _proxy?.Remove();
        
        base.OnDisposing();
      }
      
      ~Subscription()
      {
        Dispose();
      }
      
      public void OnEvent(object sender, EventArgs e)
      {
        _handler(sender, e);
      }
      
      public void SetProxy(Proxy value)
      {
        _proxy = value;
      }
    }
    
    private class Proxy<T> where T : EventArgs
    {
      private readonly Action<EventHandler<T>> _remove;
      private readonly WeakReference<Subscription<T>> _subscription;
      
      public Proxy(
        Action<EventHandler<T>> add,
        Action<EventHandler<T>> remove,
        Subscription<T> subscription)
      {
        _remove = remove;
        _subscription = new WeakReference<Subscription<T>>(subscription);
        
        // The link is set before add, so the Subscription can unhook this Proxy as soon as the
        // handler is attached.
        subscription.SetProxy(this);
        
        add(OnEvent);
      }
      
      private Subscription<T> Subscription => _subscription.AsStrong();
      
      private void OnEvent(object sender, T e)
      {
        var subscription = Subscription;
        
        // A collected Subscription means nobody is listening any more, so the Proxy detaches
        // itself on this event. The method group makes a delegate equal to the one passed to add,
        // which lets a standard event removal find it.
        if (subscription == null) _remove(OnEvent);
        else subscription.OnEvent(sender, e);
      }
      
      public void Remove()
      {
        _remove(OnEvent);
      }
    }
    
    private class Proxy
    {
      private readonly Action<EventHandler> _remove;
      private readonly WeakReference<Subscription> _subscription;
      
      public Proxy(
        Action<EventHandler> add,
        Action<EventHandler> remove,
        Subscription subscription)
      {
        _remove = remove;
        _subscription = new WeakReference<Subscription>(subscription);

        subscription.SetProxy(this);

        add(OnEvent);
      }
      
      private Subscription Subscription => _subscription.AsStrong();
      
      private void OnEvent(object sender, EventArgs e)
      {
        var subscription = Subscription;
        
        if (subscription == null) _remove(OnEvent);
        else subscription.OnEvent(sender, e);
      }
      
      public void Remove()
      {
        _remove(OnEvent);
      }
    }
  }
}
