/*
 * Defines a predicate type that tests one value and returns a bool.
 */
namespace Lantedor.DeviceIntegration.UnitDrivers.Interfaces.XmlInterface
{
    /// <summary>
    /// The in modifier lets a predicate on a base type stand for derived types.
    /// </summary>
    public delegate bool ConditionDelegate<in T>(T t);
}
