/*
 * Static 2D geometry tests: segment–segment intersection returning the crossing point or null, and
 * circle overlap checks based on Euclidean distance.
 */
using UnityEngine;
using System;

public class Collisions
{

    public static PointF Intersects(Segment AB, Segment CD)
    {
        double deltaACy = AB.Start.Y - CD.Start.Y;
        double deltaDCx = CD.End.X - CD.Start.X;
        double deltaACx = AB.Start.X - CD.Start.X;
        double deltaDCy = CD.End.Y - CD.Start.Y;
        double deltaBAx = AB.End.X - AB.Start.X;
        double deltaBAy = AB.End.Y - AB.Start.Y;


        // Solves AB.Start + r·AB = CD.Start + s·CD; a zero denominator means the segments are
        // parallel, and a zero numerator as well means they are collinear.
        double denominator = deltaBAx * deltaDCy - deltaBAy * deltaDCx;
        double numerator = deltaACy * deltaDCx - deltaACx * deltaDCy;

        if (denominator == 0)
        {
            if (numerator == 0)
            {
                // For collinear segments only X coordinates are compared, taking each segment's
                // Start X as its low end, and the start point lying inside the other segment is
                // returned.
                if (AB.Start.X >= CD.Start.X && AB.Start.X <= CD.End.X)
                {
                    return AB.Start;
                }
                else if (CD.Start.X >= AB.Start.X && CD.Start.X <= AB.End.X)
                {
                    return CD.Start;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        // r is the fraction along AB and s the fraction along CD; both must lie in 0..1 for the
        // hit to be on both segments. Example: AB (0,0)–(2,2) and CD (0,2)–(2,0) give denominator
        // -8, numerator -4, r = s = 0.5, and point (1,1).
        double r = numerator / denominator;
        if (r < 0 || r > 1)
        {
            return null;
        }

        double s = (deltaACy * deltaBAx - deltaACx * deltaBAy) / denominator;
        if (s < 0 || s > 1)
        {
            return null;
        }

        return new PointF((float)(AB.Start.X + r * deltaBAx), (float)(AB.Start.Y + r * deltaBAy));

    }

    public static bool CircleCircle(double c1x, double c1y, double c1r, double c2x, double c2y, double c2r)
    {
        // Touching circles count as overlapping because of <=.
        return pythag(c1x - c2x, c1y - c2y) <= c1r + c2r;
    }
    public static bool CirclePoint(double cx, double cy, double cr, double px, double py)
    {
        return pythag(cx - px, cy - py) <= cr;
    }

    public static double pythag(double dx, double dy)
    {
        return Math.Sqrt(dx * dx + dy * dy);
    }
}

public class Segment
{

    public PointF Start;
    public PointF End;

    public Segment(PointF s, PointF e)
    {
        Start = s;
        End = e;
    }
}
