/*
 * Draws once, then updates and redraws LEVELCOUNT - 1 times, giving LEVELCOUNT frames in all.
 */
namespace The_Sidewalk {
    class Program {
        public static void Main() {
            World world = new World();
            world.Draw();
            for (int i = 1; i < World.LEVELCOUNT; i++) {
                world.Update();
                world.Draw();
            }
        }
    }
}
