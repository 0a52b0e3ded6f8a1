/*
 * Extension methods that set a ViewAnimator's in and out animations, used when it switches its
 * displayed child. Each method builds two AnimationSets that run their parts at the same time over
 * one shared duration. One is a vertical flip: the height grows from or shrinks to zero about the
 * centre while the view half-fades. The other slides the incoming view up from below the parent
 * and drops the outgoing view slightly.
 */
using Android.Widget;
using Android.Views.Animations;

namespace HoursTrackerApp.GAndroid
{
    public static class ViewAnimatorAnimationExtensions
    {
        public static void SetUpVerticalFlip(this ViewAnimator animator)
        {
            var fadeIn = new AlphaAnimation(0.5f, 1.0f);
            // Width stays at 1; height grows from 0 to full about the view's vertical centre
            // (pivot 0.5, 0.5).
            var scaleIn = new ScaleAnimation(1.0f, 1.0f, 0.0f, 1.0f,
                                             Dimension.RelativeToSelf, 0.5f,
                                             Dimension.RelativeToSelf, 0.5f);

            var fadeOut = new AlphaAnimation(1.0f, 0.5f);
            var scaleOut = new ScaleAnimation(1.0f, 1.0f, 1.0f, 0.0f,
                                              Dimension.RelativeToSelf, 0.5f,
                                              Dimension.RelativeToSelf, 0.5f);

            // false means each child keeps its own interpolator; the set's Duration of 250 ms
            // applies to both children.
            var animIn = new AnimationSet(false);
            animIn.AddAnimation(fadeIn);
            animIn.AddAnimation(scaleIn);
            animIn.Duration = 250;

            var animOut = new AnimationSet(false);
            animOut.AddAnimation(fadeOut);
            animOut.AddAnimation(scaleOut);
            animOut.Duration = 250;

            animator.InAnimation = animIn;
            animator.OutAnimation = animOut;
        }

        public static void SetUpVerticalSlide(this ViewAnimator animator)
        {
            // Starts almost invisible (alpha 0.1) rather than fully hidden.
            var fadeIn = new AlphaAnimation(0.1f, 1.0f);
            // Y goes from 1.0 to 0.0 of the parent's height, so the view rises from just below the
            // parent into place.
            var slideIn = new TranslateAnimation(Dimension.RelativeToParent, 0.0f,
                                                 Dimension.RelativeToParent, 0.0f,
                                                 Dimension.RelativeToParent, 1.0f,
                                                 Dimension.RelativeToParent, 0.0f);

            var fadeOut = new AlphaAnimation(1.0f, 0.0f);
            // Moves down 0.4 of the parent's height, so on a 1000 px parent it travels 400 px
            // while fading to zero.
            var slideOut = new TranslateAnimation(Dimension.RelativeToParent, 0.0f,
                                                  Dimension.RelativeToParent, 0.0f,
                                                  Dimension.RelativeToParent, 0.0f,
                                                  Dimension.RelativeToParent, 0.4f);
            // Shrinks to 96% about its centre, adding slight depth as it leaves.
            var scaleOut = new ScaleAnimation(1.0f, 0.96f, 1.0f, 0.96f,
                                              Dimension.RelativeToSelf, 0.5f,
                                              Dimension.RelativeToSelf, 0.5f);

            var animIn = new AnimationSet(false);
            animIn.AddAnimation(fadeIn);
            animIn.AddAnimation(slideIn);
            animIn.Duration = 300;

            var animOut = new AnimationSet(false);
            animOut.AddAnimation(fadeOut);
            animOut.AddAnimation(slideOut);
            animOut.AddAnimation(scaleOut);
            animOut.Duration = 300;

            animator.InAnimation = animIn;
            animator.OutAnimation = animOut;
        }
    }
}
