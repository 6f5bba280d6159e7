using System.Collections;
using UnityEngine;
using UnityEngine.Events;

namespace Obvarel.Utils
{
    /// <summary>
    /// Each routine runs only while the MonoBehaviour that started it stays active; stopping or
    /// disabling it drops the action.
    /// </summary>
    public static class LightWeightIEnumerator
    {
        #region -- Coroutines --

        /// <summary>
        /// After <see cref="WaitForEndOfFrame"/> invoke action.
        /// <para> @Use StartCoroutine(IWaitForEndOfFrame(action))</para>
        /// </summary>
        public static IEnumerator IWaitForEndOfFrame(UnityAction action)
        {
            yield return new WaitForEndOfFrame();
            // A null action is skipped, but the wait still happens first.
            action?.Invoke();
        }

        /// <summary>
        /// After next frame invoke action. 
        /// <para> @Use StartCoroutine(IWaitForNextFrame(action))</para>
        /// </summary>
        public static IEnumerator IWaitForNextFrame(UnityAction action)
        {
            // Resumes on the next frame, after Update.
            yield return null;
            action?.Invoke();
        }

        /// <summary>
        /// After <paramref name="seconds"/> invoke action. <para />
        /// @Use StartCoroutine(IWaitForSeconds(5, Action)).
        /// </summary>
        public static IEnumerator IWaitForSeconds(float seconds, UnityAction action)
        {
            // Scaled by Time.timeScale, so with a time scale of 0 this never finishes; at 0.5, 5
            // seconds take 10 real seconds.
            yield return new WaitForSeconds(seconds);
            action?.Invoke();
        }

        /// <summary>
        /// After <paramref name="seconds"/> in real time invoke action. <para />
        /// @Use StartCoroutine(IWaitForRealSeconds(seconds, action)).
        /// </summary>
        public static IEnumerator IWaitForRealSeconds(float seconds, UnityAction action)
        {
            // Ignores Time.timeScale, so this still fires while the game is paused.
            yield return new WaitForSecondsRealtime(seconds);
            action?.Invoke();
        }

        /// <summary>
        /// Wait till yourCustomPredicate becomes True then invoke action<para />
        /// @Use StartCoroutine(IWaitUtil(yourWaitTillCondition, yourActionIfTrue)).
        /// </summary>
        public static IEnumerator IWaitUtil(System.Func<bool> predicate, UnityAction action)
        {
            // The predicate is polled once per frame.
            yield return new WaitUntil(predicate);
            action?.Invoke();
        }

        /// <summary>
        /// Wait while yourCustomPredicate is True then invoke action<para />
        /// @Use StartCoroutine(IWaitWhile(yourWaitWhileCondition, yourActionIfFalse)).
        /// </summary>
        public static IEnumerator IWaitWhile(System.Func<bool> predicate, UnityAction action)
        {
            yield return new WaitWhile(predicate);
            action?.Invoke();
        }

        /// <summary>
        /// After Wait till coroutine is finished invoke action <para />
        /// @Use StartCoroutine(IWaitCoroutine(StartCoroutine(yourCoroutine), yourAction)).
        ///</summary>
        public static IEnumerator IWaitCoroutine(Coroutine coroutine, UnityAction action)
        {
            yield return coroutine;
            action?.Invoke();
        }

        #endregion
    }
}
