/*
 * Row type for one item of a creative-work registration, giving name-based access to its integer
 * properties through reflection on PozycjaPracyTworczej; the registration sums the properties
 * named Dzien followed by a day number.
 */
using System.Reflection;
using Soneta.Business;

namespace dorbenor.timetracking.copyright.Model
{
    public class PozycjaPracyTworczej : TimeTrackingCopyRightModule.PozycjaPracyTworczejRow
    {
        public PozycjaPracyTworczej(RowCreator creator) : base(creator) { }

        public PozycjaPracyTworczej(RejestracjaPracyTworczej rejestracjapracytworczej) : base(rejestracjapracytworczej) { }

        /// <summary>
        /// Ustawienie wartości właściwości po nazwie.
        /// </summary>
        /// <param name="name">Nazwa właściwości.</param>
        /// <param name="value">Wartość właściwości.</param>
        public void AddPropertyValue(string name, int value)
        {
            // GetProperty looks up public properties, inherited ones included, by exact
            // case-sensitive name.
            PropertyInfo property = typeof(PozycjaPracyTworczej).GetProperty(name);

            if (property == null)
            {
                throw new ArgumentException("No such property!");
            }

            // SetValue throws if the property has no setter or cannot take a boxed int.
            property.SetValue(this, value, null);
        }

        /// <summary>
        /// Zwrócenie wartości właściwości po nazwie.
        /// </summary>
        /// <param name="name">Nazwa właściwości.</param>
        /// <returns>Wartość właściwości.</returns>
        public int GetPropertyValue(string name)
        {
            PropertyInfo property = typeof(PozycjaPracyTworczej).GetProperty(name);

            if (property == null)
            {
                throw new ArgumentException("No such property!");
            }

            // The unboxing cast throws InvalidCastException unless the property's value is an int.
            return (int)property.GetValue(this);
        }
    }
}
