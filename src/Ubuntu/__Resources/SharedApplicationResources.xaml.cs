#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

namespace HotspotObserver.Ubuntu.__Resources
{
	/// <summary>
	/// Container for the per-template builder classes; it has no members of its own beyond the two
	/// nested classes.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
	internal class __SharedApplicationResources_4b6e14005295bb02c1084797e8653429
	{
		/// <summary>
		/// Builds the check-box template: a root Grid holding a glyph Grid (border plus check mark)
		/// and a ContentPresenter, plus the CombinedStates group. A new instance is needed per
		/// materialization, because Build stores its elements, setters and name scope in instance
		/// fields.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
		public class __ResDicΞ19_StyΞ4_Set_ValΞ0_ConTem
		{
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_SharedApplicationResources_4b6e14005295bb02c1084797e8653429 = "ms-appx:///";
			/// <summary>
			/// Recorded on every element by CompleteCreation through
			/// FrameworkElementHelper.SetBaseUri.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_SharedApplicationResources_4b6e14005295bb02c1084797e8653429 = "ms-appx:///SharedApplicationResources.xaml";
			/// <summary>
			/// The owner handed to Build; it is kept here but not read anywhere else in this class.
			/// </summary>
			private object __ResourceOwner_1;
			/// <summary>
			/// Read by CompleteCreation and CreateContentPresenter, so Build must assign it before
			/// it creates any element.
			/// </summary>
			private global::Uno.UI.TemplateMaterializationSettings _settings;
			/// <summary>
			/// The Grid returned by Build, also the object the Loading and Unloaded handlers are
			/// attached to.
			/// </summary>
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;
			/// <summary>
			/// Creates the whole tree in a fixed order. Elements are built children first and
			/// finished with CompleteCreation before they are added to their parent. The named
			/// elements must exist before CreateCombinedStates runs, because the state setters
			/// target them through the subjects filled here. The root is always a Grid, so both
			/// casts below succeed; the null checks only guard the general form.
			/// </summary>
			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
			{
				// The parameter shadows the field, so the field is reached through this.
				this.__ResourceOwner_1 = __ResourceOwner_1;
				_settings = __settings;

				// Column 0 is fixed at 20 pixels to match the glyph; column 1 takes all remaining
				// width. With ColumnSpacing 8, a root 200 pixels wide gives the content 200 - 20 -
				// 8 = 172 pixels.
				var root = new Grid { IsParsing = true, MinHeight = 32 };
				root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(20, GridUnitType.Pixel) });
				root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
				root.ColumnSpacing = 8;

				var checkBoxGlyph = new Grid
				{
					IsParsing = true,
					Name = "CheckBoxGlyph",
					Width = 20,
					Height = 20,
					HorizontalAlignment = HorizontalAlignment.Left,
					VerticalAlignment = VerticalAlignment.Center
				};
				checkBoxGlyph.Children.Add(CreateGlyphBorder());
				checkBoxGlyph.Children.Add(CreateCheckMark());
				// Registering the name lets ElementName-style lookups in this template's scope
				// find the glyph. The property assignment on the next line feeds
				// _CheckBoxGlyphSubject, which the disabled-opacity setters target.
				__nameScope.RegisterName("CheckBoxGlyph", checkBoxGlyph);
				CheckBoxGlyph = checkBoxGlyph;
				CompleteCreation(checkBoxGlyph);
				root.Children.Add(checkBoxGlyph);

				root.Children.Add(CreateContentPresenter());

				// CombinedStates is the only group attached to the root, so every state below is
				// exclusive: entering one leaves the previous one.
				VisualStateManager.SetVisualStateGroups(root, new[] { CreateCombinedStates() });
				CompleteCreation(root);

				__rootInstance = root;
				global::Microsoft.UI.Xaml.FrameworkElement rootAsFE;
				rootAsFE = __rootInstance as global::Microsoft.UI.Xaml.FrameworkElement;
				if (rootAsFE != null)
				{
					// On each Loading, the resource bindings of the border, the check mark and all
					// sixteen theme setters are updated again.
					rootAsFE.Loading += __UpdateBindingsAndResources;

					rootAsFE.Unloaded += __StopTracking;
				}
				var __rootAsDO = __rootInstance as global::Microsoft.UI.Xaml.DependencyObject;
				if (__rootAsDO != null)
				{
					// An existing name scope on the root is kept, and in that case this builder's
					// scope gets no owner.
					if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootAsDO) == null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootAsDO, __nameScope);
						__nameScope.Owner = __rootAsDO;
					}
					// Hands this builder to the root through
					// FrameworkElementHelper.AddObjectReference, so the builder and the root are
					// linked after Build returns.
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootAsDO, this);
				}
				return __rootInstance;
			}

			/// <summary>
			/// Fetched anew from the resource dictionary singleton on every access. Every theme
			/// lookup in this class goes through it.
			/// </summary>
			private static object ParseContext => GlobalStaticResources.ResourceDictionarySingleton__SharedApplicationResources_4b6e14005295bb02c1084797e8653429.GetParseContext();

			/// <summary>
			/// Finishes an element in three steps: template-member notification with the stored
			/// settings, base URI, and then CreationComplete. CreationComplete comes last so the
			/// element is finished only after it is marked and has its base URI.
			/// </summary>
			private void CompleteCreation(FrameworkElement element)
			{
				// Marks the element as a template member, so TemplatedParent bindings resolve.
				global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(element, _settings);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(element, __baseUri_SharedApplicationResources_4b6e14005295bb02c1084797e8653429);
				element.CreationComplete();
			}

			/// <summary>
			/// Binds a property to a theme resource key rather than copying one value.
			/// isThemeResourceExtension is true and hot reload support is false for every call.
			/// </summary>
			private static void ApplyThemeResource(DependencyObject target, DependencyProperty property, string resourceKey)
			{
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(target, property, resourceKey, isThemeResourceExtension: true, isHotReloadSupported: false, context: ParseContext);
			}

			/// <summary>
			/// The border's default brushes use the Checked resource keys. Unless a state setter
			/// overrides them, the glyph looks checked. The Unchecked and Indeterminate states
			/// replace Background and BorderBrush through their setters.
			/// </summary>
			private Border CreateGlyphBorder()
			{
				var glyphBorder = new Border { IsParsing = true, Name = "GlyphBorder" };
				// Stored as component 0 so __UpdateBindingsAndResources can refresh its theme
				// bindings on Loading.
				_component_0 = glyphBorder;
				__nameScope.RegisterName("GlyphBorder", glyphBorder);
				// Fills _GlyphBorderSubject, the target of every Background and BorderBrush setter
				// made by AddGlyphSetters.
				GlyphBorder = glyphBorder;
				ApplyThemeResource(glyphBorder, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "CheckBoxCheckBackgroundFillChecked");
				ApplyThemeResource(glyphBorder, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, "CheckBoxCheckBackgroundStrokeChecked");
				ApplyThemeResource(glyphBorder, global::Microsoft.UI.Xaml.Controls.Border.BorderThicknessProperty, "CheckBoxBorderThickness");
				ApplyThemeResource(glyphBorder, global::Microsoft.UI.Xaml.Controls.Border.CornerRadiusProperty, "ControlCornerRadius");
				CompleteCreation(glyphBorder);
				return glyphBorder;
			}

			/// <summary>
			/// Draws the check mark as a polyline of three points, all inside the 20-by-20 glyph
			/// box, with round caps and joins. Its stroke brush is a theme resource, and states
			/// hide it by setting its Opacity to 0.
			/// </summary>
			private global::Microsoft.UI.Xaml.Shapes.Path CreateCheckMark()
			{
				var checkMark = new global::Microsoft.UI.Xaml.Shapes.Path
				{
					IsParsing = true,
					Name = "CheckMark",
					Data = (global::Microsoft.UI.Xaml.Media.Geometry)@"M 5 10.5 L 8.25 13.75 L 15 6.75",
					StrokeThickness = 2,
					StrokeStartLineCap = PenLineCap.Round,
					StrokeEndLineCap = PenLineCap.Round,
					StrokeLineJoin = PenLineJoin.Round
				};
				_component_1 = checkMark;
				__nameScope.RegisterName("CheckMark", checkMark);
				// Fills _CheckMarkSubject, which the Opacity setters in AddGlyphSetters target.
				CheckMark = checkMark;
				ApplyThemeResource(checkMark, global::Microsoft.UI.Xaml.Shapes.Shape.StrokeProperty, "CheckBoxCheckGlyphForegroundChecked");
				CompleteCreation(checkMark);
				return checkMark;
			}

			/// <summary>
			/// Creates the content column. Every content-related property is bound to the
			/// same-named property of the templated parent, so the control's Content, template,
			/// font and alignment values flow through unchanged.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.ContentPresenter CreateContentPresenter()
			{
				var contentPresenter = new global::Microsoft.UI.Xaml.Controls.ContentPresenter { IsParsing = true, Name = "ContentPresenter" };
				// Its templated parent must be known before the TemplatedParent bindings below are set.
				global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(contentPresenter, _settings);
				__nameScope.RegisterName("ContentPresenter", contentPresenter);
				ContentPresenter = contentPresenter;
				// Places the presenter in the star-sized second column.
				Grid.SetColumn(contentPresenter, 1);
				BindToTemplatedParent(contentPresenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentProperty, "Content");
				BindToTemplatedParent(contentPresenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentTemplateProperty, "ContentTemplate");
				BindToTemplatedParent(contentPresenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentTransitionsProperty, "ContentTransitions");
				BindToTemplatedParent(contentPresenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.ForegroundProperty, "Foreground");
				BindToTemplatedParent(contentPresenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.FontSizeProperty, "FontSize");
				BindToTemplatedParent(contentPresenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.IsTextScaleFactorEnabledProperty, "IsTextScaleFactorEnabled");
				BindToTemplatedParent(contentPresenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.HorizontalContentAlignmentProperty, "HorizontalContentAlignment");
				BindToTemplatedParent(contentPresenter, global::Microsoft.UI.Xaml.Controls.ContentPresenter.VerticalContentAlignmentProperty, "VerticalContentAlignment");
				CompleteCreation(contentPresenter);
				return contentPresenter;
			}

			/// <summary>
			/// The path is a property name on the templated parent. For example, "FontSize" makes
			/// the target property follow the parent's FontSize.
			/// </summary>
			private static void BindToTemplatedParent(FrameworkElement element, DependencyProperty property, string path)
			{
				element.SetBinding(property, new Binding { Path = new PropertyPath(path), RelativeSource = new RelativeSource(RelativeSourceMode.TemplatedParent) });
			}

			/// <summary>
			/// Builds the single state group. Each non-checked state overrides the glyph brushes
			/// and hides the check mark, and each Disabled state also dims the glyph and content to
			/// 0.4 opacity. CheckedNormal, CheckedPointerOver and CheckedPressed pass no setters,
			/// so the base Checked look from CreateGlyphBorder and CreateCheckMark stays in effect.
			/// Each lambda stores its setters in a distinct pair of components, 2 through 17.
			/// </summary>
			private VisualStateGroup CreateCombinedStates()
			{
				var combinedStates = new VisualStateGroup();
				global::Uno.UI.Helpers.MarkupHelper.SetXName(combinedStates, "CombinedStates");

				combinedStates.States.Add(CreateState("UncheckedNormal", s => UncheckedNormal = s, setters =>
					AddGlyphSetters(setters, "CheckBoxCheckBackgroundFillUnchecked", "CheckBoxCheckBackgroundStrokeUnchecked", s => _component_2 = s, s => _component_3 = s)));
				combinedStates.States.Add(CreateState("UncheckedPointerOver", s => UncheckedPointerOver = s, setters =>
					AddGlyphSetters(setters, "CheckBoxCheckBackgroundFillUncheckedPointerOver", "CheckBoxCheckBackgroundStrokeUncheckedPointerOver", s => _component_4 = s, s => _component_5 = s)));
				combinedStates.States.Add(CreateState("UncheckedPressed", s => UncheckedPressed = s, setters =>
					AddGlyphSetters(setters, "CheckBoxCheckBackgroundFillUncheckedPressed", "CheckBoxCheckBackgroundStrokeUncheckedPressed", s => _component_6 = s, s => _component_7 = s)));
				combinedStates.States.Add(CreateState("UncheckedDisabled", s => UncheckedDisabled = s, setters =>
				{
					AddGlyphSetters(setters, "CheckBoxCheckBackgroundFillUncheckedDisabled", "CheckBoxCheckBackgroundStrokeUncheckedDisabled", s => _component_8 = s, s => _component_9 = s);
					AddDisabledOpacitySetters(setters);
				}));
				// A null setter delegate means CreateState registers no lazy setters for this
				// state.
				combinedStates.States.Add(CreateState("CheckedNormal", s => CheckedNormal = s, null));
				combinedStates.States.Add(CreateState("CheckedPointerOver", s => CheckedPointerOver = s, null));
				combinedStates.States.Add(CreateState("CheckedPressed", s => CheckedPressed = s, null));
				// CheckedDisabled keeps the checked brushes and only lowers opacity, so
				// AddDisabledOpacitySetters is passed directly.
				combinedStates.States.Add(CreateState("CheckedDisabled", s => CheckedDisabled = s, AddDisabledOpacitySetters));
				// Indeterminate uses the same Unchecked resource keys as UncheckedNormal and hides
				// the check mark in the same way, but stores its setters in its own components, 10
				// and 11.
				combinedStates.States.Add(CreateState("Indeterminate", s => Indeterminate = s, setters =>
					AddGlyphSetters(setters, "CheckBoxCheckBackgroundFillUnchecked", "CheckBoxCheckBackgroundStrokeUnchecked", s => _component_10 = s, s => _component_11 = s)));
				combinedStates.States.Add(CreateState("IndeterminatePointerOver", s => IndeterminatePointerOver = s, setters =>
					AddGlyphSetters(setters, "CheckBoxCheckBackgroundFillUncheckedPointerOver", "CheckBoxCheckBackgroundStrokeUncheckedPointerOver", s => _component_12 = s, s => _component_13 = s)));
				combinedStates.States.Add(CreateState("IndeterminatePressed", s => IndeterminatePressed = s, setters =>
					AddGlyphSetters(setters, "CheckBoxCheckBackgroundFillUncheckedPressed", "CheckBoxCheckBackgroundStrokeUncheckedPressed", s => _component_14 = s, s => _component_15 = s)));
				combinedStates.States.Add(CreateState("IndeterminateDisabled", s => IndeterminateDisabled = s, setters =>
				{
					AddGlyphSetters(setters, "CheckBoxCheckBackgroundFillUncheckedDisabled", "CheckBoxCheckBackgroundStrokeUncheckedDisabled", s => _component_16 = s, s => _component_17 = s);
					AddDisabledOpacitySetters(setters);
				}));

				// Registered after all states are added, so the group and all twelve state names
				// end up in the same name scope.
				__nameScope.RegisterName("CombinedStates", combinedStates);
				CombinedStates = combinedStates;
				return combinedStates;
			}

			/// <summary>
			/// Names the state, registers it and passes it to assign, which stores it in its
			/// subject property. The setter delegate is not run here: it is wrapped in a closure
			/// over state.Setters and handed to MarkupHelper.SetVisualStateLazy. Until that closure
			/// runs, the setter components that the delegate assigns stay empty.
			/// </summary>
			private VisualState CreateState(string name, Action<VisualState> assign, Action<SetterBaseCollection> addSetters)
			{
				var state = new VisualState();
				global::Uno.UI.Helpers.MarkupHelper.SetXName(state, name);
				__nameScope.RegisterName(name, state);
				assign(state);
				if (addSetters != null)
				{
					global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(state, () => addSetters(state.Setters));
				}
				return state;
			}

			/// <summary>
			/// Adds exactly three setters, in this order: Background from fillKey, BorderBrush from
			/// strokeKey, and CheckMark Opacity "0". For example, UncheckedPressed passes the two
			/// "...UncheckedPressed" keys and components 6 and 7.
			/// </summary>
			private void AddGlyphSetters(SetterBaseCollection setters, string fillKey, string strokeKey, Action<Setter> assignFill, Action<Setter> assignStroke)
			{
				setters.Add(CreateThemeResourceSetter(_GlyphBorderSubject, "Background", fillKey, assignFill));
				setters.Add(CreateThemeResourceSetter(_GlyphBorderSubject, "BorderBrush", strokeKey, assignStroke));
				setters.Add(CreateValueSetter(_CheckMarkSubject, "Opacity", "0"));
			}

			/// <summary>
			/// Sets both the glyph Grid and the ContentPresenter to opacity "0.4". The border and
			/// the check mark inside the glyph are dimmed along with it.
			/// </summary>
			private void AddDisabledOpacitySetters(SetterBaseCollection setters)
			{
				setters.Add(CreateValueSetter(_CheckBoxGlyphSubject, "Opacity", "0.4"));
				setters.Add(CreateValueSetter(_ContentPresenterSubject, "Opacity", "0.4"));
			}

			/// <summary>
			/// Makes a setter that targets a named element through its subject and tracks a theme
			/// resource. ApplyThemeResourceUpdateValues prepares the setter; assignComponent stores
			/// it in a weak holder for later refresh; and the setter gets this builder's name
			/// scope. Its Value is then set once from ResolveResourceStatic, so the setter has a
			/// value as soon as it is built.
			/// </summary>
			private Setter CreateThemeResourceSetter(ElementNameSubject target, string propertyPath, string resourceKey, Action<Setter> assignComponent)
			{
				var setter = global::Uno.UI.Helpers.Xaml.SetterExtensions.ApplyThemeResourceUpdateValues(
					new Setter { Target = new TargetPropertyPath(target, new PropertyPath(propertyPath)) },
					resourceKey,
					ParseContext,
					true,
					false);
				assignComponent(setter);
				global::Microsoft.UI.Xaml.NameScope.SetNameScope(setter, __nameScope);
				setter.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(resourceKey, typeof(object), ParseContext);
				return setter;
			}

			/// <summary>
			/// Makes a setter with a fixed value passed as a string. It gets no name scope and no
			/// component holder, so __UpdateBindingsAndResources never refreshes it.
			/// </summary>
			private static Setter CreateValueSetter(ElementNameSubject target, string propertyPath, string value)
			{
				return new Setter { Target = new TargetPropertyPath(target, new PropertyPath(propertyPath)), Value = value };
			}

			/// <summary>
			/// Created with the instance, so it already exists when Build starts registering names.
			/// It holds every name registered by this builder.
			/// </summary>
			private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();

			/// <summary>
			/// Component 0 is the GlyphBorder. The getter casts whatever its holder currently has.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.Border _component_0
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.Border)_component_0_Holder.Instance;
				}
				set
				{
					_component_0_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Component 1 is the CheckMark path.
			/// </summary>
			private global::Microsoft.UI.Xaml.Shapes.Path _component_1
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Shapes.Path)_component_1_Holder.Instance;
				}
				set
				{
					_component_1_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Components 10 and 11 are the Indeterminate state's fill and stroke setters.
			/// </summary>
			private global::Microsoft.UI.Xaml.Setter _component_10
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_10_Holder.Instance;
				}
				set
				{
					_component_10_Holder.Instance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Setter _component_11
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_11_Holder.Instance;
				}
				set
				{
					_component_11_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Components 12 and 13 belong to IndeterminatePointerOver.
			/// </summary>
			private global::Microsoft.UI.Xaml.Setter _component_12
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_12_Holder.Instance;
				}
				set
				{
					_component_12_Holder.Instance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Setter _component_13
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_13_Holder.Instance;
				}
				set
				{
					_component_13_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Components 14 and 15 belong to IndeterminatePressed.
			/// </summary>
			private global::Microsoft.UI.Xaml.Setter _component_14
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_14_Holder.Instance;
				}
				set
				{
					_component_14_Holder.Instance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Setter _component_15
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_15_Holder.Instance;
				}
				set
				{
					_component_15_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Components 16 and 17 belong to IndeterminateDisabled.
			/// </summary>
			private global::Microsoft.UI.Xaml.Setter _component_16
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_16_Holder.Instance;
				}
				set
				{
					_component_16_Holder.Instance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Setter _component_17
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_17_Holder.Instance;
				}
				set
				{
					_component_17_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Components 2 and 3 are UncheckedNormal's fill and stroke setters.
			/// </summary>
			private global::Microsoft.UI.Xaml.Setter _component_2
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_2_Holder.Instance;
				}
				set
				{
					_component_2_Holder.Instance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Setter _component_3
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_3_Holder.Instance;
				}
				set
				{
					_component_3_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Components 4 and 5 belong to UncheckedPointerOver.
			/// </summary>
			private global::Microsoft.UI.Xaml.Setter _component_4
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_4_Holder.Instance;
				}
				set
				{
					_component_4_Holder.Instance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Setter _component_5
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_5_Holder.Instance;
				}
				set
				{
					_component_5_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Components 6 and 7 belong to UncheckedPressed.
			/// </summary>
			private global::Microsoft.UI.Xaml.Setter _component_6
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_6_Holder.Instance;
				}
				set
				{
					_component_6_Holder.Instance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Setter _component_7
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_7_Holder.Instance;
				}
				set
				{
					_component_7_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Components 8 and 9 belong to UncheckedDisabled.
			/// </summary>
			private global::Microsoft.UI.Xaml.Setter _component_8
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_8_Holder.Instance;
				}
				set
				{
					_component_8_Holder.Instance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Setter _component_9
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Setter)_component_9_Holder.Instance;
				}
				set
				{
					_component_9_Holder.Instance = value;
				}
			}
			/// <summary>
			/// Each holder is created with isWeak: true, so the component fields are not strong
			/// references to the elements and setters they store.
			/// </summary>
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_10_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_11_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_12_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_13_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_14_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_15_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_16_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_17_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_5_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_6_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_7_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_8_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_9_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(isWeak: true);
			/// <summary>
			/// One subject per named element or state. Setting the matching property stores the
			/// instance in ElementInstance, which is how TargetPropertyPath setters reach their
			/// target. The subjects are readonly, so setters built earlier keep pointing at the
			/// same subject object.
			/// </summary>
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _CheckBoxGlyphSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _CheckMarkSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _CheckedDisabledSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _CheckedNormalSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _CheckedPointerOverSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _CheckedPressedSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _CombinedStatesSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _ContentPresenterSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _GlyphBorderSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _IndeterminateSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _IndeterminateDisabledSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _IndeterminatePointerOverSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _IndeterminatePressedSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _UncheckedDisabledSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _UncheckedNormalSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _UncheckedPointerOverSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _UncheckedPressedSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
			/// <summary>
			/// Runs on the root's Loading event and updates resource bindings for all eighteen
			/// components: the border, the check mark and sixteen setters. The order follows the
			/// component numbers, and no component depends on another's refresh.
			/// </summary>
			private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
			{
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_5);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_6);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_7);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_8);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_9);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_10);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_11);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_12);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_13);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_14);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_15);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_16);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_17);
			}
			private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
			}
			/// <summary>
			/// Every property from here on wraps its subject's ElementInstance. The getter casts it
			/// to the element's type, and the setter is what Build and CreateState use to publish
			/// each named object.
			/// </summary>
			private global::Microsoft.UI.Xaml.Controls.Grid CheckBoxGlyph
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.Grid)_CheckBoxGlyphSubject.ElementInstance;
				}
				set
				{
					_CheckBoxGlyphSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Shapes.Path CheckMark
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Shapes.Path)_CheckMarkSubject.ElementInstance;
				}
				set
				{
					_CheckMarkSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.VisualState CheckedDisabled
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_CheckedDisabledSubject.ElementInstance;
				}
				set
				{
					_CheckedDisabledSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.VisualState CheckedNormal
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_CheckedNormalSubject.ElementInstance;
				}
				set
				{
					_CheckedNormalSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.VisualState CheckedPointerOver
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_CheckedPointerOverSubject.ElementInstance;
				}
				set
				{
					_CheckedPointerOverSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.VisualState CheckedPressed
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_CheckedPressedSubject.ElementInstance;
				}
				set
				{
					_CheckedPressedSubject.ElementInstance = value;
				}
			}
			/// <summary>
			/// Holds the VisualStateGroup set at the end of CreateCombinedStates.
			/// </summary>
			private global::Microsoft.UI.Xaml.VisualStateGroup CombinedStates
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualStateGroup)_CombinedStatesSubject.ElementInstance;
				}
				set
				{
					_CombinedStatesSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Controls.ContentPresenter ContentPresenter
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.ContentPresenter)_ContentPresenterSubject.ElementInstance;
				}
				set
				{
					_ContentPresenterSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.Controls.Border GlyphBorder
			{
				get
				{
					return (global::Microsoft.UI.Xaml.Controls.Border)_GlyphBorderSubject.ElementInstance;
				}
				set
				{
					_GlyphBorderSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.VisualState Indeterminate
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_IndeterminateSubject.ElementInstance;
				}
				set
				{
					_IndeterminateSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.VisualState IndeterminateDisabled
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_IndeterminateDisabledSubject.ElementInstance;
				}
				set
				{
					_IndeterminateDisabledSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.VisualState IndeterminatePointerOver
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_IndeterminatePointerOverSubject.ElementInstance;
				}
				set
				{
					_IndeterminatePointerOverSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.VisualState IndeterminatePressed
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_IndeterminatePressedSubject.ElementInstance;
				}
				set
				{
					_IndeterminatePressedSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.VisualState UncheckedDisabled
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_UncheckedDisabledSubject.ElementInstance;
				}
				set
				{
					_UncheckedDisabledSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.VisualState UncheckedNormal
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_UncheckedNormalSubject.ElementInstance;
				}
				set
				{
					_UncheckedNormalSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.VisualState UncheckedPointerOver
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_UncheckedPointerOverSubject.ElementInstance;
				}
				set
				{
					_UncheckedPointerOverSubject.ElementInstance = value;
				}
			}
			private global::Microsoft.UI.Xaml.VisualState UncheckedPressed
			{
				get
				{
					return (global::Microsoft.UI.Xaml.VisualState)_UncheckedPressedSubject.ElementInstance;
				}
				set
				{
					_UncheckedPressedSubject.ElementInstance = value;
				}
			}
		}
		/// <summary>
		/// Builds the second template: a single ItemsStackPanel with no names, bindings or states.
		/// The settings argument is accepted but not stored.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
		public class __ResDicΞ2_ItePanTem
		{
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_prefix_SharedApplicationResources_4b6e14005295bb02c1084797e8653429 = "ms-appx:///";
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const string __baseUri_SharedApplicationResources_4b6e14005295bb02c1084797e8653429 = "ms-appx:///SharedApplicationResources.xaml";
			private object __ResourceOwner_1;
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;
			public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
			{
				this.__ResourceOwner_1 = __ResourceOwner_1;
				// This panel is finished with SetBaseUri and CreationComplete only; unlike
				// CompleteCreation in the other builder, there is no template-member notification
				// here.
				var panel = new global::Microsoft.UI.Xaml.Controls.ItemsStackPanel() { IsParsing = true };
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(panel, __baseUri_SharedApplicationResources_4b6e14005295bb02c1084797e8653429);
				panel.CreationComplete();
				__rootInstance = panel;
				var __rootAsDO = __rootInstance as global::Microsoft.UI.Xaml.DependencyObject;
				if (__rootAsDO != null)
				{
					// As in the other builder, an existing name scope on the panel is left in
					// place. Otherwise this builder's empty scope is attached and made its owner.
					if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootAsDO) == null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootAsDO, __nameScope);
						__nameScope.Owner = __rootAsDO;
					}
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootAsDO, this);
				}
				return __rootInstance;
			}

			/// <summary>
			/// Nothing is registered in this scope, so it only gives the panel a name scope when it
			/// has none.
			/// </summary>
			private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
		}
	}
}
#pragma warning restore 108
#pragma warning restore 114
