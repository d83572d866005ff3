/*
 * Contract for a data item that exposes an X value and a Y value as doubles.
 */
namespace Refractometer.Entities
{
    public interface TDataInterface
    {
        double GetXValue();
        double GetYValue();
    }
}
