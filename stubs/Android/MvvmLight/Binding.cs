// Stands in for MvvmLight's Android helpers (GalaSoft.MvvmLight.Platform for Android): bindings to a view model's
// property and commands on a view's events. The rest of MvvmLight is the real package.
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;

namespace GalaSoft.MvvmLight.Helpers
{
    public abstract class Binding
    {
    }

    public class Binding<TSource, TTarget> : Binding
    {
        private readonly Expression<Func<TSource>> _sourcePropertyExpression;

        internal Binding(Expression<Func<TSource>> sourcePropertyExpression)
        {
            _sourcePropertyExpression = sourcePropertyExpression;
        }

        /// <summary>
        /// Runs the callback now and again each time the source property changes.
        /// </summary>
        public Binding<TSource, TTarget> WhenSourceChanges(Action callback)
        {
            if (_sourcePropertyExpression.Body is MemberExpression member && member.Expression != null)
            {
                var owner = Expression.Lambda<Func<object>>(Expression.Convert(member.Expression, typeof(object))).Compile()();
                if (owner is INotifyPropertyChanged notifying)
                {
                    notifying.PropertyChanged += (s, e) =>
                    {
                        if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == member.Member.Name)
                            callback();
                    };
                }
            }
            callback();
            return this;
        }
    }

    public static class Extensions
    {
        public static Binding<TSource, TSource> SetBinding<TSource>(this object source, Expression<Func<TSource>> sourcePropertyExpression)
        {
            return new Binding<TSource, TSource>(sourcePropertyExpression);
        }

        /// <summary>
        /// The event runs the command when it can execute; the element's Enabled follows CanExecute.
        /// </summary>
        public static void SetCommand(this object element, string eventName, ICommand command)
        {
            var type = element.GetType();
            var eventInfo = type.GetEvent(eventName) ?? throw new ArgumentException("Event not found: " + eventName, nameof(eventName));
            Action run = () =>
            {
                if (command.CanExecute(null))
                    command.Execute(null);
            };
            var parameters = eventInfo.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            var handler = Expression.Lambda(eventInfo.EventHandlerType, Expression.Invoke(Expression.Constant(run)), parameters).Compile();
            eventInfo.AddEventHandler(element, handler);

            var enabled = type.GetProperty("Enabled");
            if (enabled != null)
            {
                enabled.SetValue(element, command.CanExecute(null));
                command.CanExecuteChanged += (s, e) => enabled.SetValue(element, command.CanExecute(null));
            }
        }
    }
}
