/*
 * Background view shown with or without fade; the fade alpha is 0.4 when left out.
 */
using Uniject;

namespace Planet.View
{
    public interface IBackgroundView : ITestableComponent,
                                       IView
    {
        void SetFadeSpriteState( bool state, float alpha = 0.4f );

        void Show( bool fadeState );
    }
}
