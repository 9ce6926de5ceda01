/*
 * Evaluates a list of comparisons, each between a variable looked up by id in a database and a
 * fixed right-hand NValue, and combines their results by mode. Add records only the left
 * variable's database and id, so the left side is fetched again at test time and reflects its
 * current value. Each comparison negates right.CompareTo(left) to put the left side first. It also
 * recognises the int.MinValue and int.MaxValue markers that the variable classes return for
 * unsupported and unordered comparisons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace LauncherManager.Variables {
    [Serializable]
    public class NCondition {
        public NConditionMode Mode {
            get => mode;
            set => mode = value;
        }

        [Serializable]
        private struct ConditionInfo {
            [SerializeField]
            public CompareMethod method;
            [SerializeField]
            public int id;
            [SerializeField]
            public Object database;
            [SerializeField]
            public NValue value;

            /// <summary>
            /// Lookup cache. idCache starts at -1 so that the first GetLinkVariable call queries
            /// the database. Being private without SerializeField, neither field is serialised by
            /// Unity.
            /// </summary>
            private int idCache;
            private NamedVariable variableCache;

            public ConditionInfo(CompareMethod method, Object database, int id, NValue rightValue) {
                this.method   = method;
                this.id       = id;
                this.database = database;
                value         = rightValue;

                idCache       = -1;
                variableCache = null;
            }
            /// <summary>
            /// Fails when the variable cannot be found or its type differs from the right value's
            /// type. With left 5 and right 3, right.CompareTo(left) is negative and the negation is
            /// positive, so Greater holds. In unchecked arithmetic, negating int.MinValue gives
            /// int.MinValue again, so the unsupported marker is still caught. A method outside the
            /// listed cases passes.
            /// </summary>
            public bool Test() {
                var leftValue = GetLinkVariable();
                if (leftValue == null) {
                    return false;
                }
                if (value.Type != leftValue.Type) {
                    LLog.Log.Warning("The left type of this condition does not equal the right type.");
                    return false;
                }
                int res = -value.CompareTo(leftValue);
                if (res == int.MinValue) {
                    LLog.Log.Warning("The current condition is not support!");
                    return false;
                }
                // int.MaxValue means the values are unequal but unordered, for example colours, so
                // ordering operators cannot be answered. After negation it arrives as -int.MaxValue.
                if (res == -int.MaxValue &&
                    (method == CompareMethod.Less || method == CompareMethod.LessEqual
                     || method == CompareMethod.Greater || method == CompareMethod.GreaterEqual)) {
                    LLog.Log.Warning("The current condition is not support!");
                    return false;
                }
                switch (method) {
                    case CompareMethod.Equal:
                        return res == 0;
                    case CompareMethod.NotEqual:
                        if (res == int.MaxValue) {
                            return true;
                        }
                        return res != 0;
                    case CompareMethod.Less:
                        return res < 0;
                    case CompareMethod.LessEqual:
                        return res <= 0;
                    case CompareMethod.Greater:
                        return res > 0;
                    case CompareMethod.GreaterEqual:
                        return res >= 0;
                }
                return true;
            }
            /// <summary>
            /// An id of zero or below, or a missing database, gives null. The database must
            /// implement INamedDatabase. A successful lookup is cached against its id and reused
            /// until the id changes, while a failed lookup is retried on the next call.
            /// </summary>
            private NamedVariable GetLinkVariable() {
                if (id <= 0 || database == null) {
                    return null;
                }
                if (variableCache == null || id != idCache) {
                    var getter = database as INamedDatabase;
                    if (getter == null) {
                        return null;
                    }
                    variableCache = getter.GetVariable(id);
                    if (variableCache != null) {
                        idCache = id;
                    }
                }
                return variableCache;
            }
        }

        [SerializeField]
        private NConditionMode mode = NConditionMode.Always;
        [SerializeField]
        private List<ConditionInfo> conditions = new List<ConditionInfo>();

        /// <summary>
        /// Always and Never ignore the list. And needs every condition to pass, so an empty list
        /// passes. Or needs one to pass, so an empty list fails. Not passes only when none pass.
        /// Any other mode fails.
        /// </summary>
        public bool Test() {
            if (mode == NConditionMode.Always) {
                return true;
            }
            if (mode == NConditionMode.Never) {
                return false;
            }
            if (mode == NConditionMode.And) {
                for (int i = 0; i < conditions.Count; i++) {
                    if (!conditions[i].Test()) {
                        return false;
                    }
                }
                return true;
            }
            if (mode == NConditionMode.Or) {
                for (int i = 0; i < conditions.Count; i++) {
                    if (conditions[i].Test()) {
                        return true;
                    }
                }
                return false;
            }
            // Xor here is true when an odd number of conditions pass, which is exclusive-or
            // chained over the list.
            if (mode == NConditionMode.Xor) {
                bool result = false;
                for (int i = 0; i < conditions.Count; i++) {
                    if (conditions[i].Test()) {
                        result = !result;
                    }
                }
                return result;
            }
            if (mode == NConditionMode.Not) {
                for (int i = 0; i < conditions.Count; i++) {
                    if (conditions[i].Test()) {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Null arguments are ignored. The left side must be in link mode, since only its Database
        /// and Id are kept; the right value is stored as given.
        /// </summary>
        public void Add(CompareMethod method, NamedVariable left, NValue right) {
            if (left == null || right == null) {
                return;
            }
            if (!left.LinkMode) {
                LLog.Log.Error("Condition left value must be a variable.");
                return;
            }
            var condition = new ConditionInfo(method, left.Database, left.Id, right);
            conditions.Add(condition);
        }
        public void Clear() {
            conditions.Clear();
        }
    }
}
