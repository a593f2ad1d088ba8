/*
 * Checks FlightSimulator's route building and camera-angle maths on small cases worked by hand.
 */
using Com.MelvoLor.AVI;
using Xunit;

namespace EasyChart3DGeo.Tests
{
    public class FlightRouteTests
    {
        [Fact]
        public void TheRouteRunsFromObjectToObjectLookingAtTheFocus()
        {
            ObjectPosition[] objects =
            {
                new ObjectPosition("A", 0, 0, 0),
                new ObjectPosition("B", 300, 0, 400),
                new ObjectPosition("C", 300, 0, 400),
            };
            FlightPosition[] route = FlightSimulator.CreateFlightRouteJumper(objects, 100, 50, 10f, 5, 0, 0, 200);

            // 500 units at speed 10 give 50 slides, then the minimum of 5 for the empty leg.
            Assert.Equal(55, route.Length);
            // Slides are numbered from 1 across the whole route, while subSlideNo restarts at 0
            // where the second leg begins, at index 50.
            Assert.Equal(1, route[0].slideNo);
            Assert.Equal(55, route[54].slideNo);
            Assert.Equal(0, route[50].subSlideNo);

            // The camera stays 100 units behind in z, at a height of 200: z is -100 at A (z 0) and
            // 300 on reaching B (z 400).
            Assert.Equal(0f, route[0].cameraX, 3);
            Assert.Equal(-100f, route[0].cameraZ, 3);
            Assert.Equal(200f, route[0].cameraY, 3);
            Assert.Equal(300f, route[49].cameraX, 2);
            Assert.Equal(300f, route[49].cameraZ, 2);
            Assert.Equal("A", route[0].startingObjKey);
            Assert.Equal("B", route[0].endingObjKey);
            Assert.Equal(1f, route[0].startingObjRelativeElevation);
            Assert.Equal(1f, route[49].endingObjRelativeElevation, 4);
        }

        [Fact]
        public void CameraAnglesAreYawThenPitchInDegrees()
        {
            // From (0, 10, -10) towards the origin the drop equals the run, so the pitch is 45
            // with a yaw of 0; from (5, 0, 0) the view is sideways, giving a yaw of -90.
            float[] ahead = FlightSimulator.CalculateCameraAngle(new ObjectPosition("", 0, 10, -10), new ObjectPosition("", 0, 0, 0));
            Assert.Equal(0f, ahead[0], 3);
            Assert.Equal(45f, ahead[1], 3);

            float[] side = FlightSimulator.CalculateCameraAngle(new ObjectPosition("", 5, 0, 0), new ObjectPosition("", 0, 0, 0));
            Assert.Equal(-90f, side[0], 3);
            Assert.Equal(0f, side[1], 3);
        }
    }
}
