/*
 * Defines the appointments placed in the planning grid and a typed list to hold them.
 * AppointmentBase holds a title, a grid column and row, and a locked visual model that sets the
 * cell colour. AppointmentCollection keeps IAppointment items in CollectionBase's inner list. Its
 * typed enumerator lets foreach yield IAppointment without casts.
 */
using System;
using System.Collections;
using SourceGrid2.VisualModels;
using System.ComponentModel;
using System.Drawing;

namespace TELLERA
{

	/// <summary>
	/// Col and Row are compared directly with grid cell positions, so they include the header rows
	/// and label columns; for example, Col 3 is the first session column and Row 2 is the first
	/// class row of the first day.
	/// </summary>
	public class AppointmentBase:IAppointment 
	{
		private int col;
		private int row;
		private string m_Title;
		private IVisualModel m_VisualModel;
		
		/// <summary>
		/// Each instance gets its own Common model, coloured and then made read-only; later colour
		/// changes go through BackColor, which swaps in a new model.
		/// </summary>
		public AppointmentBase(string p_Title,int cl,int rw, Color cr)
		{
			m_Title = p_Title;
			Col = cl;
			Row = rw;
			m_VisualModel = new SourceGrid2.VisualModels.Common(false);
			m_VisualModel.BackColor = cr;
			m_VisualModel.MakeReadOnly();
	    }
	
        /// <summary>
        /// Defaults to an empty title at cell 0,0 with a salmon background; column 0 is a label
        /// column, so the grid never places this appointment in a session cell.
        /// </summary>
        public AppointmentBase()
            : this("", 0, 0, Color.Salmon)
        {

        }

		public int Col
		{
			get{return col;}
			set{col = value;}
		}

		public int Row
		{
			get{return row;}
			set{row = value;}
		}
	
		public virtual string Title
		{
			get{return m_Title;}
			set{m_Title = value;}
		}
	
		/// <summary>
		/// Hidden from the property browser; assigning here replaces the model built in the
		/// constructor, and the same model object may then be held by other appointments.
		/// </summary>
		[
		Browsable(false)]
		public virtual IVisualModel VisualModel
		{
			get{return m_VisualModel;}
			set{m_VisualModel = value;}
		}


        /// <summary>
        /// The getter goes through the virtual VisualModel property, so overrides are honoured. The
        /// setter works on a clone because the current model was made read-only; it recolours the
        /// copy and locks it again, so any other holder of the old model keeps its colour.
        /// </summary>
        public Color BackColor
        {
            get
            {
                return VisualModel.BackColor;
            }
            set
            {
                m_VisualModel = (IVisualModel)m_VisualModel.Clone(false);
                m_VisualModel.BackColor = value;
                m_VisualModel.MakeReadOnly();
            }
        }

	}

    /// <summary>
    /// Typed wrapper over CollectionBase: each member forwards to the inner List, which keeps
    /// insertion order and accepts duplicates.
    /// </summary>
    public class AppointmentCollection : CollectionBase
    {
        public AppointmentCollection()
        {

        }

        public AppointmentCollection(IAppointment[] items)
        {
            AddRange(items);
        }

        public AppointmentCollection(AppointmentCollection items)
        {
            AddRange(items);
        }

        public virtual void AddRange(IAppointment[] items)
        {
            foreach (IAppointment item in items)
                this.List.Add(item);
        }

        /// <summary>
        /// Iterates through the typed Enumerator declared below.
        /// </summary>
        public virtual void AddRange(AppointmentCollection items)
        {
            foreach (IAppointment i in items)
                this.List.Add(i);
        }

        public virtual void Add(IAppointment value)
        {
            this.List.Add(value);
        }

        public virtual bool Contains(IAppointment value)
        {
            return this.List.Contains(value);
        }

        public virtual int IndexOf(IAppointment value)
        {
            return this.List.IndexOf(value);
        }

        public virtual void Insert(int index, IAppointment value)
        {
            this.List.Insert(index, value);
        }

        public virtual IAppointment this[int index]
        {
            get
            {
                return ((IAppointment)(this.List[index]));
            }
            set
            {
                this.List[index] = value;
            }
        }

        public virtual void Remove(IAppointment value)
        {
            this.List.Remove(value);
        }

        /// <summary>
        /// Hides CollectionBase.GetEnumerator so that foreach over this type gets IAppointment
        /// items; the base list enumerator still does the walking underneath.
        /// </summary>
        public virtual AppointmentCollection.Enumerator GetEnumerator()
        {
            return new AppointmentCollection.Enumerator(this);
        }

        #region Nested type: Enumerator

        /// <summary>
        /// Thin adapter that forwards MoveNext and Reset to the base enumerator and casts each
        /// element to IAppointment.
        /// </summary>
        public class Enumerator : IEnumerator
        {
            private IEnumerator wrapped;

            public Enumerator(AppointmentCollection collection)
            {
                this.wrapped = ((CollectionBase)collection).GetEnumerator();
            }

            public IAppointment Current
            {
                get { return (IAppointment)wrapped.Current; }
            }

            #region IEnumerator Members

            object IEnumerator.Current
            {
                get { return (IAppointment)wrapped.Current; }
            }

            public bool MoveNext()
            {
                return wrapped.MoveNext();
            }

            public void Reset()
            {
                wrapped.Reset();
            }

            #endregion
        }

        #endregion
    }
}
