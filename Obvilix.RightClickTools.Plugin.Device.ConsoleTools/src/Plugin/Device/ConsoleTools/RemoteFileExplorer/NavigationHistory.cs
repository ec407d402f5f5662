/*
 * Tracks browser-style back and forward locations with two stacks around Current. NavigateTo
 * pushes the old location and clears forward history, while GoBack and GoForward return Current
 * unchanged when there is nowhere to move. For example, visiting A, B, C and then going back gives
 * B with C ahead; navigating to D then drops C.
 */
using System.Collections.Generic;

namespace Plugin.Device.ConsoleTools.RemoteFileExplorer
{
    public class NavigationHistory<T>
{
    private readonly Stack<T> _backStack = new();
    private readonly Stack<T> _forwardStack = new();
    public T Current { get; private set; }

    public NavigationHistory(T initial)
    {
        Current = initial;
    }

    public void NavigateTo(T newLocation)
    {
        // A null location is never pushed, so it can't be returned to.
        if (Current != null)
            _backStack.Push(Current);

        Current = newLocation;
        _forwardStack.Clear();
    }

    public T GoBack()
    {
        if (!CanGoBack) return Current;

        if (Current != null)
            _forwardStack.Push(Current);

        Current = _backStack.Pop();
        return Current;
    }

    public T GoForward()
    {
        if (!CanGoForward) return Current;

        if (Current != null)
            _backStack.Push(Current);

        Current = _forwardStack.Pop();
        return Current;
    }

    public bool CanGoBack => _backStack.Count > 0;
    public bool CanGoForward => _forwardStack.Count > 0;
}
}
