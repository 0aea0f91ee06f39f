/*
 * Holds a 2D point X, Y, a second pair I, J and a Dev value, set one by one or all together
 * through the five-argument constructor.
 */
namespace Inspect_Model
{
    public class DrawPoint2D
    {

        public double X { get; set; }
        public double Y { get; set; }
        public double I { get; set; }
        public double J { get; set; }
        public double Dev { get; set; }

        public DrawPoint2D()
        {
        }
        public DrawPoint2D( double dx, double dy, double di, double dj, double dt)
        {
            X = dx;
            Y = dy;
            I = di; 
            J = dj;
            Dev = dt;
        }


    }
}
