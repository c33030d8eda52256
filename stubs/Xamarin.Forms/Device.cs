// Stand-in for Xamarin.Forms: Device (the app always runs as on Android), TargetPlatform, NamedSize.
using System;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public enum TargetPlatform { Android }

    public enum NamedSize { Default, Large }

    public static class Device
    {
        public static TargetPlatform OS => TargetPlatform.Android;

        public static T OnPlatform<T>(T iOS, T Android, T WinPhone) => Android;

        public static double GetNamedSize(NamedSize size, Type targetElementType) => size == NamedSize.Large ? 22 : 14;

        public static void BeginInvokeOnMainThread(Action action) => Dispatcher.Post(action);
    }
}
