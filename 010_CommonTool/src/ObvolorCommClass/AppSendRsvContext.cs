/*
 * Wraps a communication adapter chosen at run time. InitCommPara stores the parameters, creates
 * the adapter from the type they name, initialises it with those parameters and with this object
 * as message handler, wires its events and connects it. Send, Rsv and the broken-file calls then
 * pass straight through to that adapter. Its receive, send and count events, and the messages it
 * hands back through MessageIn, are raised again as this object's own events. InitCommPara must
 * run first, since every pass-through call uses the adapter it creates.
 */
using System;
using com.obvolor.CALVORIX.CommonTool.InterfaceDef;
using com.obvolor.CALVORIX.CommonTool.SendRsv.Utility;

namespace com.obvolor.CALVORIX.CommonTool
{
    public class AppSendRsvContext : IMessage
    {
        /// <summary>
        /// Set by InitCommPara; its CommAdapter member is the type that Init instantiates.
        /// </summary>
        private CommParaBase m_objPara = null;
        /// <summary>
        /// Null until InitCommPara succeeds, so every pass-through method throws
        /// NullReferenceException if called before it.
        /// </summary>
        private CommAdapter m_objCommAdapter = null;
        private InitPara m_objInitPara = null;
        public event EventOnMessageIn OnMessageIn;
        public event EventOnSend OnSend;
        public event EventOnRsv OnRsv;
        public event EventOnSum OnSum;

        public AppSendRsvContext()
        {
        }

        #region Private
        private void Init()
        {
            if (this.m_objPara != null)
            { 
                // If the named type does not derive from CommAdapter, the as cast yields null and
                // the adapter's Init call on the next lines throws NullReferenceException.
                m_objCommAdapter = System.Activator.CreateInstance(m_objPara.CommAdapter)as CommAdapter;
                // The adapter receives this object as its IMessage handler, which is how its
                // messages come back through MessageIn.
                m_objInitPara = new InitPara(m_objPara , this);
                m_objCommAdapter.Init(m_objInitPara);
                // Each relay is removed before it is added, so it ends up attached once. The
                // wiring comes after the adapter's Init, so events raised inside Init are not
                // relayed, and before Connect, so events raised while connecting are.
                this.m_objCommAdapter.OnRsv -= new EventOnRsv(m_objCommAdapter_OnRsv);
                this.m_objCommAdapter.OnSend -= new EventOnSend(m_objCommAdapter_OnSend);
                this.m_objCommAdapter.OnSum -= new EventOnSum(m_objCommAdapter_OnSum);
                this.m_objCommAdapter.OnRsv += new EventOnRsv(m_objCommAdapter_OnRsv);
                this.m_objCommAdapter.OnSend += new EventOnSend(m_objCommAdapter_OnSend);
                this.m_objCommAdapter.OnSum += new EventOnSum(m_objCommAdapter_OnSum);
                m_objCommAdapter.Connect();
            }
        }

        #endregion
        #region Interface

        public void InitCommPara(CommParaBase Para)
        {
            // The field is assigned before the check, so a rejected call still replaces the stored
            // parameters.
            this.m_objPara = Para;
            if (this.m_objPara == null || this.m_objPara.CommAdapter == null)
            {
                throw new Exception("ComPara should be assigned first!");
            }
            // Calling this again builds and connects a fresh adapter; the previous adapter is not
            // uninitialised here.
            this.Init();
        }

        public void Send(CommDataParaBase Para)
        {
            this.m_objCommAdapter.Send(Para);
        }

        public void Rsv(CommDataParaBase Para)
        {
            this.m_objCommAdapter.Rsv(Para);
        }

        public void GetBrokeFiles(CommDataParaBase Para)
        {
            this.m_objCommAdapter.IsGetBrokenFile(Para);
        }

        public void PutBrokeFiles(CommDataParaBase Para)
        {
            this.m_objCommAdapter.IsPutBrokenFile(Para);
        }

        public void Rsv(CommDataParaBase Para, string[] FileNames)
        {
            this.m_objCommAdapter.Rsv(Para , FileNames);
        }

        public void UnInit()
        {
            // Only the adapter is told to shut down; the field keeps its reference, and
            // pass-through calls still reach it.
            this.m_objCommAdapter.UnInit();
        }

        #endregion
        #region Virtual

        protected virtual void BeforeSend()
        {}

        protected virtual void EndSend()
        {}

        protected virtual void BeforeRsv()
        {
        }

        protected virtual void EndRsv()
        {
        }

        #endregion
        #region CallBack
        /// <summary>
        /// The adapter calls this through the IMessage handler that InitPara passes to it; with no
        /// subscriber the message is dropped.
        /// </summary>
        public void MessageIn(string Message)
        {
            if (this.OnMessageIn != null)
            {
                this.OnMessageIn(Message);
            }
        }

        /// <summary>
        /// The adapter's events are relayed unchanged, and the null checks make each relay do
        /// nothing when no one has subscribed.
        /// </summary>
        private void m_objCommAdapter_OnRsv(CommAdapterEventArg e)
        {
            if (this.OnRsv != null)
            {
                this.OnRsv(e);
            }
        }

        private void m_objCommAdapter_OnSend(CommAdapterEventArg e)
        {
            if (this.OnSend != null)
            {
                this.OnSend(e);
            }
        }

        private void m_objCommAdapter_OnSum(int Count)
        {
            if (this.OnSum != null)
            {
                this.OnSum(Count);
            }
        }
        #endregion

        #region InitPara
        /// <summary>
        /// CommAdapter内部使用的初始化类
        /// </summary>
        class InitPara : IInitPara
        {
            private CommParaBase m_objCommPara = null;
            private IMessage m_objMessageHandler = null;
            /// <summary>
            /// A read-only carrier handed to the adapter's Init that pairs the parameters with the
            /// message handler.
            /// </summary>
            public InitPara(CommParaBase CommPara , IMessage MessageHandler)
            {
                m_objCommPara = CommPara;
                m_objMessageHandler = MessageHandler;
            }
            public CommParaBase CommPara
            {
                get
                {
                    return m_objCommPara;
                }
            }
            public IMessage MessageHandler
            {
                get
                {
                    return m_objMessageHandler;
                }
            }
        }
        #endregion
    }
}
