using System.Collections.Generic;

namespace LANNOLOR.Flooding.Interface.DataModule
{
    /// <summary>
    /// The period of a result output. It has two states, which each editor names its own way:
    /// the whole simulation (0) and a period of the user's (1).
    /// </summary>
    public enum PeriodType
    {
        WholeSimulation = 0,
        All = WholeSimulation,
        Constant = WholeSimulation,
        EntireSimulation = WholeSimulation,
        Hydrograph = WholeSimulation,
        SingleFile = WholeSimulation,

        UserDefined = 1,
        CustomizedPeriod = UserDefined,
        EquidistantTimeSteps = UserDefined,
        Interval = UserDefined,
        Specified = UserDefined
    }

    /// <summary>Which elements of a flexible-mesh output get values.</summary>
    public enum FloodDryTreatment
    {
        WetElementsOnly = 0,
        AllElements = 1
    }

    /// <summary>
    /// A list of plain values, such as the item codes of an output.
    /// </summary>
    public interface ISimpleValueList<T> : IEnumerable<T>
    {
        int Count { get; }

        T this[int index] { get; }

        void Add(T value);

        bool Contains(T value);

        /// <summary>Replaces the whole content.</summary>
        void Assign(IList<T> values);
    }
}
