/*
 * Runs a console street scene that steps through 100 shop slots and redraws the view in a timed
 * loop. The constructor reads seven text frames from res, fills the shop array and picks one walk
 * length. Each Update moves to the next slot, and Draw branches on that slot's ishop value.
 * Depending on that value, it either plays the walk loop or shows the shop. After either branch,
 * Draw shows the shop's GUI.
 */
using System;
using System.IO;
using System.Diagnostics;

namespace The_Sidewalk {
    class World {
        public const int LEVELCOUNT = 100;
        private Shop[] shops;
        private String[] animation;
        private String currentFrame;
        
        public Shop currentShop { get; private set; }
        
        private Stopwatch timer;
        private long time;
        private int targetTime;
        /// <summary>
        /// Shared by the walk loop and the shop branch of Draw, so the shop view shows the frame
        /// where the last walk stopped.
        /// </summary>
        private int animationCounter;
        /// <summary>
        /// Update increments before indexing, so shops[0] is shown first and the first Update moves
        /// to shops[1].
        /// </summary>
        private int shopIndex;
        public World() {
            this.shops = new Shop[LEVELCOUNT];
            timer = new Stopwatch();
            this.animation = new String[7];
            this.animationCounter = 0;

            for (int i = 0; i < animation.Length; i++) {
                // Paths run res/street_anim_000.txt through res/street_anim_006.txt; a missing
                // file throws here and the World is never built.
                using(StreamReader sr = new StreamReader("res/street_anim_00" + i + ".txt")) {
                    animation[i] = sr.ReadToEnd();
                }
            }

            this.currentFrame = animation[0];
            
            for (int i = 0; i < shops.Length; i++) {
                // Even indexes pass false and odd ones pass true, so the flag alternates slot by
                // slot.
                if(i % 2 == 0) {
                    shops[i] = new Shop(false);
                } else {
                    shops[i] = new Shop(true);
                }
            }
            // Next(1, 5) yields 1 to 4, so every walk lasts 1000 to 4000 ms for this World's
            // lifetime.
            this.targetTime = RandNum.Instance.rnd.Next(1, 5) * 1000;
            this.currentShop = shops[0];
        }
        public void Update() {
            shopIndex++;
            currentShop = shops[shopIndex];
        }

        public void Draw() {
            if(currentShop.ishop == false) {
                Console.WriteLine(currentFrame);
                WalkTileWait();
            } else {
                Console.WriteLine(animation[animationCounter]);
                GameMgr.Instance.Male.Update();
                GameMgr.Instance.Female.Update();
                currentShop.Draw();
            }
            currentShop.DrawGui();
        }

        public void WalkTileWait() {
            // Clearing time and restarting the stopwatch measures each walk from zero.
            time = 0;
            timer.Stop();
            timer.Reset();
            timer.Start();
            
            // Elapsed time is read after drawing, so at least one frame is drawn; with 200 ms
            // sleeps, a 2000 ms target gives about ten frames.
            while(time < targetTime) {
                Console.Clear();

                Console.WriteLine(animation[animationCounter]);

                GameMgr.Instance.Male.Update();
                GameMgr.Instance.Female.Update();
                GameMgr.Instance.Male.Draw();
                GameMgr.Instance.Female.Draw();
                GameMgr.Instance.printStats();
                time = timer.ElapsedMilliseconds;
                animationCounter++;
                // Wraps after the last loaded frame.
                if (animationCounter == animation.Length) {
                    animationCounter = 0;
                }
                System.Threading.Thread.Sleep(200);
            }            
        }
    }
}
